// Plain stand-in of the host program's renderer GLGraphics: draws with GDI+ onto a Bitmap
// (the one a basic.GLViewWidget shows). Sizes given as scale factors are mapped to pixels here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

public class GLGraphics
{
    private const float FontPointsPerScale = 11f;     // ShowNumber: scale 1 = 11 pt
    private const float CircleRadiusPerScale = 150f;  // ShowCircularity: scale 1 = 150 px
    private const float WindShaftPerScale = 20f;      // ShowWind: shaft of 20 px at scale 1
    private const float WeatherRadiusPerSize = 40f;   // DrawWeather(Pre): radius = size * 40 px
    private const float CloudRadiusPerSize = 50f;     // DrawCloudAmount: radius = size * 50 px

    private static FontFamily fontFamily;

    private readonly Bitmap bitmap;
    private readonly Graphics graphics;

    public basic.GLViewWidget viewWidget;
    public float ShiftX, ShiftY;

    public GLGraphics(Bitmap bitmap)
    {
        if (bitmap == null)
            throw new ArgumentNullException("bitmap");
        this.bitmap = bitmap;
        graphics = Graphics.FromImage(bitmap);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
    }

    public Bitmap Bitmap
    {
        get { return bitmap; }
    }

    public virtual void Clear(Color color)
    {
        graphics.Clear(color);
    }

    public virtual void DrawLine(Color color, float x1, float y1, float x2, float y2, float width)
    {
        using (Pen pen = MakePen(color, width))
            graphics.DrawLine(pen, X(x1), Y(y1), X(x2), Y(y2));
    }

    public virtual void DrawLine(Color color, PointF p1, PointF p2, float width, basic.OPENGL.LineType lineType)
    {
        using (Pen pen = MakePen(color, width))
        {
            if (lineType == basic.OPENGL.LineType.LINE_DASH)
                pen.DashStyle = DashStyle.Dash;
            else if (lineType == basic.OPENGL.LineType.LINE_DOT)
                pen.DashStyle = DashStyle.Dot;
            graphics.DrawLine(pen, Shift(p1), Shift(p2));
        }
    }

    public virtual void DrawLines(Color color, PointF[] points)
    {
        if (points == null || points.Length < 2)
            return;
        using (Pen pen = MakePen(color, 1))
            graphics.DrawLines(pen, Shift(points));
    }

    public virtual void DrawPolygon(Color color, PointF[] points)
    {
        if (points == null || points.Length < 2)
            return;
        using (Pen pen = MakePen(color, 1))
            graphics.DrawPolygon(pen, Shift(points));
    }

    public virtual void FillPolygon(basic.OPENGL.Entities.Brushs brush, PointF[] points)
    {
        if (brush == null || points == null || points.Length < 3)
            return;
        using (SolidBrush b = new SolidBrush(brush.Color))
            graphics.FillPolygon(b, Shift(points));
    }

    public virtual void DrawEllipse(Color color, float x, float y, float width, float height)
    {
        using (Pen pen = MakePen(color, 1))
            graphics.DrawEllipse(pen, X(x), Y(y), width, height);
    }

    public virtual void FillEllipse(basic.OPENGL.Entities.Brushs brush, float x, float y, float width, float height)
    {
        if (brush == null)
            return;
        using (SolidBrush b = new SolidBrush(brush.Color))
            graphics.FillEllipse(b, X(x), Y(y), width, height);
    }

    public virtual SizeF MeasureString(string text, float size)
    {
        using (Font font = MakeFont(size))
            return graphics.MeasureString(text ?? "", font);
    }

    // Writes text with its top-left corner at (x, y) in color; color2, when it differs, is drawn
    // first as a halo of `width` pixels around the text.
    public virtual void ShowNumber(string text, float x, float y, float scaleX, float scaleY, Color color, Color color2, int width)
    {
        if (string.IsNullOrEmpty(text))
            return;
        using (Font font = MakeFont(FontPointsPerScale * scaleY))
        {
            float px = X(x), py = Y(y);
            if (color2.ToArgb() != color.ToArgb() && width > 0)
            {
                using (SolidBrush halo = new SolidBrush(color2))
                {
                    for (int dx = -width; dx <= width; dx += width)
                        for (int dy = -width; dy <= width; dy += width)
                            if (dx != 0 || dy != 0)
                                graphics.DrawString(text, font, halo, px + dx, py + dy);
                }
            }
            using (SolidBrush brush = new SolidBrush(color))
                graphics.DrawString(text, font, brush, px, py);
        }
    }

    // A dot centred at (x, y): filled with fillColor, outlined with lineColor.
    public virtual void ShowCircularity(float x, float y, float radiusX, float radiusY, Color lineColor, Color fillColor, int width)
    {
        float rx = Math.Max(1f, Math.Abs(radiusX) * CircleRadiusPerScale);
        float ry = Math.Max(1f, Math.Abs(radiusY) * CircleRadiusPerScale);
        RectangleF r = new RectangleF(X(x) - rx, Y(y) - ry, rx + rx, ry + ry);
        using (SolidBrush brush = new SolidBrush(fillColor))
            graphics.FillEllipse(brush, r);
        using (Pen pen = MakePen(lineColor, Math.Max(1, width)))
            graphics.DrawEllipse(pen, r);
    }

    // A wind barb: the shaft runs from (x, y) toward `angle` (degrees, 0 = up, clockwise).
    // Pennant = 20, full feather = 4, half feather = 2 speed units. Feathers sit on the left of
    // the flow (looking from the shaft's end toward the station) in the northern hemisphere,
    // on the right in the southern.
    public virtual void ShowWind(float speed, float x, float y, float scaleX, float scaleY, Color color, float angle, bool northernHemisphere)
    {
        float shaft = WindShaftPerScale * Math.Abs(scaleX);
        float feather = 0.4f * WindShaftPerScale * Math.Abs(scaleY);
        float gap = 0.2f * shaft;
        double a = angle * Math.PI / 180.0;
        // unit vector from the station to the end of the shaft
        float ux = (float)Math.Sin(a), uy = (float)-Math.Cos(a);
        // unit vector toward the feather side
        float side = northernHemisphere ? 1f : -1f;
        float px = -uy * side, py = ux * side;

        PointF start = new PointF(X(x), Y(y));
        PointF end = new PointF(start.X + ux * shaft, start.Y + uy * shaft);

        int units = (int)Math.Round(Math.Max(0f, speed));
        int pennants = units / 20;
        units -= pennants * 20;
        int fulls = units / 4;
        units -= fulls * 4;
        int halves = units >= 2 ? 1 : 0;

        using (Pen pen = MakePen(color, 1))
        using (SolidBrush brush = new SolidBrush(color))
        {
            graphics.DrawLine(pen, start, end);
            float pos = shaft;   // distance from the station along the shaft
            for (int i = 0; i < pennants; i++)
            {
                PointF outer = Along(start, ux, uy, pos);
                PointF inner = Along(start, ux, uy, pos - gap * 1.5f);
                PointF tip = new PointF(outer.X + px * feather, outer.Y + py * feather);
                graphics.FillPolygon(brush, new[] { outer, tip, inner });
                pos -= gap * 2f;
            }
            if (pennants == 0 && fulls == 0 && halves == 1)
                pos -= gap;      // a lone half feather stands off the shaft's end
            for (int i = 0; i < fulls + halves; i++)
            {
                float len = i < fulls ? feather : feather / 2f;
                PointF basePoint = Along(start, ux, uy, pos);
                PointF tip = new PointF(basePoint.X + (px + ux * 0.3f) * len, basePoint.Y + (py + uy * 0.3f) * len);
                graphics.DrawLine(pen, basePoint, tip);
                pos -= gap;
            }
        }
    }

    // Weather symbol: a small circle of radius size * 40 px centred at (x, y) with its code beside it.
    public virtual void DrawWeather(float x, float y, int code, float size, Color color, int width)
    {
        DrawMark(x, y, code, size, color, width, false);
    }

    // "Pre" weather symbol: like DrawWeather, with a bar across the circle.
    public virtual void DrawWeatherPre(float x, float y, int code, float size, Color color, int width)
    {
        DrawMark(x, y, code, size, color, width, true);
    }

    // Cloud amount: a circle (radius size * 50 px, kept within 4..12 px) centred at (x, y),
    // filled clockwise from the top in proportion amount / 8.
    public virtual void DrawCloudAmount(float x, float y, int amount, float size, Color color, int width)
    {
        float r = Math.Min(12f, Math.Max(4f, Math.Abs(size) * CloudRadiusPerSize));
        RectangleF rect = new RectangleF(X(x) - r, Y(y) - r, r + r, r + r);
        int eighths = Math.Min(8, Math.Max(0, amount));
        using (SolidBrush brush = new SolidBrush(color))
        {
            if (eighths == 8)
                graphics.FillEllipse(brush, rect);
            else if (eighths > 0)
                graphics.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, -90f, 360f * eighths / 8f);
        }
        using (Pen pen = MakePen(color, Math.Max(1, width)))
            graphics.DrawEllipse(pen, rect);
    }

    public virtual void Flush()
    {
        graphics.Flush();
    }

    internal void Release()
    {
        graphics.Dispose();
        bitmap.Dispose();
    }

    private void DrawMark(float x, float y, int code, float size, Color color, int width, bool bar)
    {
        float r = Math.Max(2f, Math.Abs(size) * WeatherRadiusPerSize);
        float cx = X(x), cy = Y(y);
        using (Pen pen = MakePen(color, Math.Max(1, width)))
        {
            graphics.DrawEllipse(pen, cx - r, cy - r, r + r, r + r);
            if (bar)
                graphics.DrawLine(pen, cx - r, cy, cx + r, cy);
        }
        using (Font font = MakeFont(Math.Max(5f, r * 0.75f)))
        using (SolidBrush brush = new SolidBrush(color))
            graphics.DrawString(code.ToString(), font, brush, cx + r + 1f, cy - r);
    }

    private float X(float x)
    {
        return x + ShiftX;
    }

    private float Y(float y)
    {
        return y + ShiftY;
    }

    private PointF Shift(PointF p)
    {
        return new PointF(p.X + ShiftX, p.Y + ShiftY);
    }

    private PointF[] Shift(PointF[] points)
    {
        PointF[] result = new PointF[points.Length];
        for (int i = 0; i < points.Length; i++)
            result[i] = Shift(points[i]);
        return result;
    }

    private static PointF Along(PointF start, float ux, float uy, float distance)
    {
        return new PointF(start.X + ux * distance, start.Y + uy * distance);
    }

    private static Pen MakePen(Color color, float width)
    {
        return new Pen(color, width > 0 ? width : 1f);
    }

    private static Font MakeFont(float points)
    {
        if (float.IsNaN(points) || points < 1f)
            points = 1f;
        return new Font(GetFontFamily(), points, FontStyle.Regular, GraphicsUnit.Point);
    }

    private static FontFamily GetFontFamily()
    {
        if (fontFamily == null)
        {
            FontFamily family;
            try
            {
                family = new FontFamily("WenQuanYi Micro Hei");
            }
            catch (ArgumentException)
            {
                family = FontFamily.GenericSansSerif;
            }
            fontFamily = family;
        }
        return fontFamily;
    }
}
