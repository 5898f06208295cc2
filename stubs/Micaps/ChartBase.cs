// Plain stand-in of the host program's layer base classes in Micaps.Core: C_ChartBase, which
// every map layer derives from, and C_ChartBase_Property, the base of a layer's property object.
using System;
using System.Threading;

namespace Micaps.Core
{
    public abstract class C_ChartBase
    {
        private static int serialCounter;

        public Micaps.Map.MicapsMap map;
        public DateTime DeadDateTime, CreatedDateTime;
        public string RegisteredName;
        public int layerId;
        public string cb_filename;
        public int cb_fileType;
        public int chartSerialNo;

        protected C_ChartBase()
        {
            chartSerialNo = Interlocked.Increment(ref serialCounter);
        }

        public Micaps.Map.MicapsMap Map
        {
            get { return map; }
            set { map = value; }
        }

        public abstract int Z_Order { get; set; }
        public abstract void beforeDispose();
        public abstract void AddLayer(System.Collections.ArrayList list);
        public abstract object GetPropertyInstance();
        public abstract string Description();
        public abstract void Draw(GLGraphics pDC);
        public abstract string ReadFile(string filename);
        public abstract string ReadDB(object param);
        public abstract DateTime NextDateTime();
        public abstract DateTime PreviousDateTime();
        public abstract string ReadXmlFile(string filename);
        public abstract DateTime getDateTimeFromFilename(string filename, out DateTime basetime, out int fcstminutes);
        public abstract string getFilenameByTimeInterval(string fullPathFile, int prevOrNext, DateTime specialTime, out double realInterval);
        public abstract void saveFile(string filename);
    }

    public class C_ChartBase_Property
    {
    }
}
