// Plain stand-in of the host program's layer base classes in Micaps.Core: C_ChartBase, which
// every map layer derives from, and C_ChartBase_Property, the base of a layer's property object.
using System;
using System.IO;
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

        private int zOrder;

        protected C_ChartBase()
        {
            chartSerialNo = Interlocked.Increment(ref serialCounter);
        }

        public Micaps.Map.MicapsMap Map
        {
            get { return map; }
            set { map = value; }
        }

        public virtual int Z_Order
        {
            get { return zOrder; }
            set { zOrder = value; }
        }

        public virtual void beforeDispose()
        {
        }

        public abstract void AddLayer(System.Collections.ArrayList list);
        public abstract object GetPropertyInstance();
        public abstract string Description();
        public abstract void Draw(GLGraphics pDC);
        public abstract string ReadFile(string filename);

        // A layer that has no database source cannot be read from one.
        public virtual string ReadDB(object param)
        {
            return "Failed";
        }

        // Layers without a time series stay at their valid time.
        public virtual DateTime NextDateTime()
        {
            return DeadDateTime;
        }

        public virtual DateTime PreviousDateTime()
        {
            return DeadDateTime;
        }

        public virtual string ReadXmlFile(string filename)
        {
            return ReadFile(filename);
        }

        // Layers without a file-name time scheme: the file's last write time, no forecast offset.
        public virtual DateTime getDateTimeFromFilename(string filename, out DateTime basetime, out int fcstminutes)
        {
            fcstminutes = 0;
            basetime = filename != null && File.Exists(filename) ? File.GetLastWriteTime(filename) : DateTime.MinValue;
            return basetime;
        }

        // Layers without a time series have no neighbouring file: the file itself, no interval.
        public virtual string getFilenameByTimeInterval(string fullPathFile, int prevOrNext, DateTime specialTime, out double realInterval)
        {
            realInterval = 0;
            return fullPathFile;
        }

        public virtual void saveFile(string filename)
        {
        }
    }

    public class C_ChartBase_Property
    {
    }
}
