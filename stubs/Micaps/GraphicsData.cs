// Plain stand-in of the host program's layer list Micaps.Framework.Util.GraphicsData: holds the
// map's charts and draws them in the z-order their AddLayer entries give.
using System.Collections;
using System.Linq;

namespace Micaps.Framework.Util
{
    public class GraphicsData
    {
        private readonly Micaps.Map.MicapsMap map;

        public ArrayList Charts = new ArrayList();

        public GraphicsData(Micaps.Map.MicapsMap map)
        {
            this.map = map;
        }

        public void Add(Micaps.Core.C_ChartBase c)
        {
            if (c == null)
                return;
            if (c.Map == null)
                c.Map = map;
            Charts.Add(c);
        }

        public void Draw(GLGraphics g)
        {
            if (g == null)
                return;
            g.Clear(System.Drawing.Color.White);
            ArrayList list = new ArrayList();
            foreach (object chart in Charts.ToArray())
            {
                Micaps.Core.C_ChartBase c = chart as Micaps.Core.C_ChartBase;
                if (c != null)
                    c.AddLayer(list);
            }
            // OrderBy is stable: layers of the same z-order keep the order they were added in.
            foreach (MICAPS3.LayerZOrder layer in list.OfType<MICAPS3.LayerZOrder>().OrderBy(l => l.zOrder))
            {
                Micaps.Core.C_ChartBase c = layer.obj as Micaps.Core.C_ChartBase;
                if (c != null)
                    c.Draw(g);
            }
            if (map != null)
                map.sizeChanged = false;
        }
    }
}
