/*
 * Draws and hit-tests a closed selection outline stored as longitude/latitude points. Draw and
 * Selected both start from ProjectedPoints, which projects data through map on every call, so the
 * outline follows the current map without keeping a copy. Selected sets the shared selected flag
 * from the click's distance to the outline and repaints through Redraw. Draw then chooses red or
 * green from that same flag.
 */
#region using
using System.Drawing;
using cityfcstI;
#endregion
namespace renvofen.micaps3
{
    /// <summary>
    /// 区域工具圈出的闭合选择线。data 为拟合曲线各点的经纬度（PointF[]，X 经度、Y 纬度）。
    /// 未选中时画红色，选中时画绿色；CUT 工具通过 Selected() 命中它。
    /// </summary>
    public class C_CityLineSymbol : C_InteractiveSymbol_Base
    {
        /// <summary>
        /// 点击点离折线的像素距离在此之内即算命中。
        /// </summary>
        private const float HIT_DISTANCE = 5f;

        /// <summary>
        /// 把 data 中的经纬度点投影为屏幕（内存）坐标，data 无效时返回 null。
        /// </summary>
        private PointF[] ProjectedPoints()
        {
            PointF[] pt = data as PointF[];
            if (pt == null || pt.Length == 0 || map == null)
                return null;
            PointF[] scr = new PointF[pt.Length];
            // x and y only receive the ref outputs of map.MemTY and are reused for each point.
            // Every result goes into a fresh array, so data itself stays in degrees.
            float x = 0, y = 0;
            for (int i = 0; i < pt.Length; i++)
            {
                map.MemTY(pt[i].X, pt[i].Y, ref x, ref y);
                scr[i].X = x;
                scr[i].Y = y;
            }
            return scr;
        }

        public override void Draw(GLGraphics g, bool onMem)
        {
            PointF[] scr = ProjectedPoints();
            // Nothing is drawn when data is missing or empty, or when map or g is null.
            if (g == null || scr == null)
                return;
            // 直接画到视图上时先抵消地图的平移量，画完再恢复（同 C_SurfacePlotSymbol.Draw）
            if (!onMem)
            {
                g.ShiftX = -map.ShiftX;
                g.ShiftY = -map.ShiftY;
            }
            Color color = selected ? Color.Green : Color.Red;
            int n = scr.Length;
            for (int i = 0; i < n - 1; i++)
                g.DrawLine(color, scr[i].X, scr[i].Y, scr[i + 1].X, scr[i + 1].Y, 1);
            // 末点不等于首点时补上闭合段
            if (n > 2 && (scr[n - 1].X != scr[0].X || scr[n - 1].Y != scr[0].Y))
                g.DrawLine(color, scr[n - 1].X, scr[n - 1].Y, scr[0].X, scr[0].Y, 1);
            // Puts the shift back to the map's own values so later drawing on g is not offset.
            if (!onMem)
            {
                g.ShiftX = map.ShiftX;
                g.ShiftY = map.ShiftY;
            }
        }

        public override void SaveMicaps14(System.IO.StreamWriter sw, int state)
        {
        }

        public override void SaveXml(System.IO.StreamWriter sw)
        {
        }

        /// <summary>
        /// 点击点 (lon, lat) 离选择线 5 像素之内为命中。命中时选中并重画，返回 true；
        /// 未命中而原来是选中的，取消选中并重画，也返回 true；其余返回 false。只在状态改变时重画。
        /// </summary>
        public override bool Selected(GLGraphics canvas, float lon, float lat, float x, float y)
        {
            PointF[] scr = ProjectedPoints();
            if (scr == null)
                return false;
            float scrx = 0, scry = 0;
            // The click is projected the same way as the outline, so HIT_DISTANCE is compared in
            // those projected units.
            map.MemTY(lon, lat, ref scrx, ref scry);

            bool hit = false;
            int n = scr.Length;
            for (int i = 0; i < n && !hit; i++)
            {
                // 包括末点到首点的闭合段（只有一个点时即到该点的距离）
                int j = (i + 1) % n;
                // Example: segment (0,0)-(10,0) with click (4,3) gives distance 3, a hit. Click
                // (15,3) is clamped to the end (10,0), about 5.83 away, a miss.
                if (SegmentDistance(scrx, scry, scr[i], scr[j]) <= HIT_DISTANCE)
                    hit = true;
            }

            if (hit)
            {
                if (!selected)
                {
                    selected = true;
                    Redraw(canvas);
                }
                return true;
            }
            if (selected)
            {
                selected = false;
                Redraw(canvas);
                return true;
            }
            return false;
        }

        private void Redraw(GLGraphics canvas)
        {
            if (canvas == null)
                return;
            // Draws with onMem true, so Draw skips its shift compensation; the refresh then shows
            // the repainted canvas.
            this.Draw(canvas, true);
            if (canvas.viewWidget != null)
                canvas.viewWidget.RefreshPainter();
        }

        /// <summary>
        /// 点 (px, py) 到线段 a-b 的距离。
        /// </summary>
        private static float SegmentDistance(float px, float py, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            // A zero-length segment, as with a repeated point or a one-point line, falls back to
            // the distance from a.
            if (len2 <= 0)
                return MyFunctions.distance(px, py, a.X, a.Y);
            // t is where the click projects onto a-b, as a fraction of its length. Clamping t to
            // 0..1 keeps the nearest point on the segment rather than on the infinite line.
            float t = ((px - a.X) * dx + (py - a.Y) * dy) / len2;
            if (t < 0)
                t = 0;
            else if (t > 1)
                t = 1;
            return MyFunctions.distance(px, py, a.X + t * dx, a.Y + t * dy);
        }
    }
}
