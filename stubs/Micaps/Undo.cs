// Plain stand-in of the host program's undo service Micaps.Core.ES: numbers each completed
// operation and hands it to the layer's confirmation delegate.
using System.Collections;
using System.Threading;

namespace Micaps.Core.ES
{
    public class UndoStruct
    {
        public int chartSerialNo;
        public int operationNo;
    }

    public delegate void Confirmation(UndoStruct us);

    public static class GlobalUndo
    {
        public enum OperationType
        {
            Cut,
            CancelCut
        }

        private static int operationCounter;

        public static void FireOperationCompleted(int chartSerialNo, ArrayList items, ArrayList cutList,
            Confirmation confirmation, object obj1, object obj2, OperationType type)
        {
            UndoStruct us = new UndoStruct();
            us.chartSerialNo = chartSerialNo;
            us.operationNo = Interlocked.Increment(ref operationCounter);
            if (confirmation != null)
                confirmation(us);
        }
    }
}
