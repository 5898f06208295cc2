// Plain stand-in of the host program's layer list Micaps.Framework.Util.GraphicsData: holds the
// map's charts and draws them in the z-order their AddLayer entries give.
using System.Collections;
using System.Collections.Generic;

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
            // stable sort by zOrder ascending (insertion order kept for equal zOrder)
            List<MICAPS3.LayerZOrder> layers = new List<MICAPS3.LayerZOrder>();
            foreach (object o in list)
            {
                MICAPS3.LayerZOrder layer = o as MICAPS3.LayerZOrder;
                if (layer != null)
                    layers.Add(layer);
            }
            for (int i = 1; i < layers.Count; i++)
            {
                MICAPS3.LayerZOrder current = layers[i];
                int j = i - 1;
                while (j >= 0 && layers[j].zOrder > current.zOrder)
                {
                    layers[j + 1] = layers[j];
                    j--;
                }
                layers[j + 1] = current;
            }
            foreach (MICAPS3.LayerZOrder layer in layers)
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
