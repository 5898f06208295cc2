// Plain stand-in of the host program's map Micaps.Map.MicapsMap: a linear lon/lat projection
// onto the view's pixels, centred on (centerLon, centerLat).
namespace Micaps.Map
{
    public class MicapsMap
    {
        public float centerLon = 110, centerLat = 35;
        public int projType;
        public float PixelsPerDegree = 40;
        public float ScalefX = 1, ScalefY = 1, ShiftX = 0, ShiftY = 0;
        public bool sizeChanged;
        public basic.GLViewWidget ViewWidget;
        public Micaps.Framework.Util.GraphicsData GraphicsData;
        public int Width = 800, Height = 600;

        public MicapsMap()
        {
            GraphicsData = new Micaps.Framework.Util.GraphicsData(this);
        }

        // lon/lat -> memory (view pixel) coordinates.
        public bool MemTY(float lon, float lat, ref float x, ref float y)
        {
            x = Width / 2f + (lon - centerLon) * PixelsPerDegree;
            y = Height / 2f - (lat - centerLat) * PixelsPerDegree;
            return true;
        }

        // memory (view pixel) coordinates -> lon/lat.
        public void RevMemTY(float x, float y, ref float lon, ref float lat)
        {
            lon = centerLon + (x - Width / 2f) / PixelsPerDegree;
            lat = centerLat - (y - Height / 2f) / PixelsPerDegree;
        }

        // screen coordinates -> lon/lat; screen = memory - Shift.
        public void RevScrTY(float x, float y, ref float lon, ref float lat)
        {
            RevMemTY(x + ShiftX, y + ShiftY, ref lon, ref lat);
        }
    }
}
