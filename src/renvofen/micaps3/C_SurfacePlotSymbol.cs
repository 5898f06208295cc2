/*
 * Draws one interactive weather-map symbol and hit-tests it. Draw converts the first point of data
 * into screen coordinates with map.MemTY, picks red (green when selected) and passes
 * GlobalMicapsID to DrawWeather. DrawWeather either sends a numeric code through DrawWeather(int)
 * or DrawCloudAmount into the stroke interpreters DrawSymbolDM and DrawSymbolDM22, draws a few
 * shapes inline, or builds a wind shaft with speed marks through DrawWindXY. Each matching
 * DrawWeather call also stores a 32 by 32 hit box in rect, which Selected later tests against the
 * pointer, so Selected reflects where the symbol was last drawn.
 */
using System;
using basic.OPENGL;
using System.Drawing.Drawing2D;
using basic.OPENGL.Entities;
using System.Drawing;
using basic;

namespace renvofen.micaps3
{
    /// <summary>
    /// Symbol whose position and wind direction come from the inherited data field, read as a
    /// PointF array. Element 0 is the map coordinate given to map.MemTY, and element 1's X is the
    /// wind direction in degrees for the wind cases. Two fields of its own carry state between
    /// calls: scale, the factor for weather glyph tables, and rect, the screen hit box left by the
    /// last draw. The static MN and MW tables are pen programs read by the two interpreters below.
    /// </summary>
    public class C_SurfacePlotSymbol : C_InteractiveSymbol_Base
    {
        /// <summary>
        /// Factor applied to every offset of an MW table in DrawSymbolDM and to the half-width and
        /// half-height of the ShuangDong shape. The constructor sets it to 0.4, so a table step of
        /// 50 becomes 20 screen units. DrawCloudAmount declares its own local scale of 0.25 and
        /// does not read this field.
        /// </summary>
        float scale;
        /// <summary>
        /// Screen-space hit box, rewritten by every DrawWeather(string) call whose id matches a
        /// case. An unknown id leaves the previous box in place. Selected reads it without
        /// redrawing, and it starts as an empty Rectangle, which contains no point.
        /// </summary>
        Rectangle rect;

        /// <summary>
        /// Dispatches on the symbol id string, where x and y are already screen coordinates. Most
        /// ids map to a fixed numeric code drawn from a glyph table and set rect to a 32 by 32 box
        /// whose top-left corner is the anchor. A few ids draw their shape directly with screen
        /// offsets. The Feng ids only choose a WindData index and leave the drawing to the wind
        /// block after the switch.
        /// </summary>
        public void DrawWeather(GLGraphics pDC, float x, float y, string sid, Pen pen)
        {
            int i = 0;
            bool drawWind = false;
            // The cast runs for every id, so data must be a PointF array (or null) even for
            // symbols that never read it. Only the wind block indexes pt, and it needs at least
            // two elements.
            PointF[] pt = (PointF[])data;
            switch (sid)
            {
                // Example: XiaoYu sets i to 60, and DrawWeather(int) reads Weather[58], which is
                // table MW60, drawn at the field scale of 0.4. The hit box then spans x..x+32 and
                // y..y+32 on screen.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu"):
                    i = 60;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu"):
                    i = 61;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DaYu"):
                    i = 63;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BaoYu"):
                    i = 65;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhenYu"):
                    i = 80;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingDongYu"):
                    i = 66;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DongYu"):
                    i = 67;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YuXue"):
                    i = 68;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue"):
                    i = 70;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhongXue"):
                    i = 71;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DaXue"):
                    i = 73;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BaoXue"):
                    i = 75;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhenXue"):
                    i = 85;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_FuChen"):
                    i = 6;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YangSha"):
                    i = 7;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QiangShaBao"):
                    i = 34;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                // The three cloud ids go through DrawCloudAmount instead. Their codes 0, 4 and 8
                // index CloudAmount directly (MN0, MN4, MN8), and the tables are drawn as outlines
                // at scale 0.25 rather than taken from the Weather table.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingTian"):
                    i = 0;
                    this.DrawCloudAmount(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DuoYun"):
                    i = 4;
                    this.DrawCloudAmount(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YingTian"):
                    i = 8;
                    this.DrawCloudAmount(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingWu"):
                    i = 10;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_Wu"):
                    i = 45;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_LeiBao"):
                    i = 95;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BingBao"):
                    i = 87;
                    this.DrawWeather(pDC, x, y, i, pen);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                // Drawn inline rather than from a table. With scale 0.4, ix is 10 and iy is 8,
                // giving corners at x-10..x+10 and y-8..y+8. The three DrawLine calls stroke the
                // edge at y+8 and the two vertical edges; the edge at y-8, between pt3 and pt4, is
                // not drawn.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ShuangDong"):
                    float ix = 25 * scale;
                    float iy = 20 * scale;
                    PointF pt1 = new PointF(x - ix, y + iy);
                    PointF pt2 = new PointF(x + ix, y + iy);
                    PointF pt3 = new PointF(x + ix, y - iy);
                    PointF pt4 = new PointF(x - ix, y - iy);
                    pDC.DrawLine(pen.Color, pt1, pt2, pen.Width, LineType.LINE_CONTINUOUS);
                    pDC.DrawLine(pen.Color, pt1, pt4, pen.Width, LineType.LINE_CONTINUOUS);
                    pDC.DrawLine(pen.Color, pt3, pt2, pen.Width, LineType.LINE_CONTINUOUS);
                    // Unlike the table-driven ids, this box is centred on the anchor: x-16..x+16
                    // by y-16..y+16.
                    rect = new Rectangle((int)x - 16, (int)y - 16, 32, 32);
                    break;
                // Two wind shafts of speed 20 with factor 1.5. Inside DrawWindXY, 20 becomes 21,
                // which gives no filled triangle, one outline triangle and no barbs. Angle 0
                // converts to a math angle of 90 degrees, so the 21-unit shaft (14 times 1.5) runs
                // from (x, y) up to (x, y-21). Angle 180 gives 270 degrees, so the second shaft
                // runs down from (x+12, y-24) to (x+12, y-3).
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuanFeng"):
                    DrawWindXY(pDC, new PointF(x, y), 20, 0, 1.5f, pen, 0, 1);
                    DrawWindXY(pDC, new PointF(x + 12.0f, y - 24.0f), 20, 180, 1.5f, pen, 0, 1);
                    // The box sits above the anchor, x..x+32 by y-32..y, over the region where
                    // both shafts lie.
                    rect = new Rectangle((int)x, (int)y - 32, 32, 32);
                    break;
                // The circle's top-left corner is offset 6 screen units from the anchor, while its
                // width and height are 12 divided by map.ScalefX and map.ScalefY, the same
                // convention the glyph interpreters use for dots. The two lines leave it in
                // opposite directions, up-right to (x+6, y-14.2) and down-left to (x-6, y+14.2),
                // point-symmetric about the anchor.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng"):
                    pDC.DrawEllipse(pen.Color, x - 6.0f, y - 6.0f, 12.0f / map.ScalefX, 12.0f / map.ScalefY);
                    pDC.DrawLine(pen.Color, new PointF(x - 4.0f, y - 4.475f), new PointF(x + 6.0f, y - 14.2f), pen.Width, LineType.LINE_CONTINUOUS);
                    pDC.DrawLine(pen.Color, new PointF(x + 4.0f, y + 4.475f), new PointF(x - 6.0f, y + 14.2f), pen.Width, LineType.LINE_CONTINUOUS);
                    rect = new Rectangle((int)x, (int)y, 32, 32);
                    break;
                // An open polyline through (x-3, y+10), (x-3, y-5), (x+3, y-5) and (x+3, y+2). Its
                // offsets are plain screen units and do not use scale. The hit box is centred like
                // ShuangDong's.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_WuFeng"):
                    PointF[] pt5 = new PointF[4];
                    pt5[0] = new PointF(x - 3.0f, y + 10.0f);
                    pt5[1] = new PointF(x - 3.0f, y - 5.0f);
                    pt5[2] = new PointF(x + 3.0f, y - 5.0f);
                    pt5[3] = new PointF(x + 3.0f, y + 2.0f);
                    pDC.DrawLines(pen.Color, pt5);
                    rect = new Rectangle((int)x - 16, (int)y - 16, 32, 32);
                    break;
                // Wind ids choose an index into WindData instead of drawing here: 3Feng gives
                // index 1 (speed 4), and so on up to 10Feng with index 8 (speed 28). Setting
                // drawWind hands the work to the block after the switch, which also sets rect.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_3Feng"):
                    i = 1;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_4Feng"):
                    i = 2;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_5Feng"):
                    i = 3;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_6Feng"):
                    i = 4;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_7Feng"):
                    i = 5;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_8Feng"):
                    i = 6;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_9Feng"):
                    i = 7;
                    drawWind = true;
                    break;
                case ("RENVOFEN_MICAPS3_INTERACTIVE_10Feng"):
                    i = 8;
                    drawWind = true;
                    break;
                // 1Feng leaves i at 0, speed 0, before the block below checks the id again.
                case ("RENVOFEN_MICAPS3_INTERACTIVE_1Feng"):
                    drawWind = true;
                    break;
                // An unknown id draws nothing and leaves i and drawWind at their defaults, so rect
                // keeps its previous value.
                default:
                    break;
            }
            if (drawWind)
            {
                // This test reads GlobalMicapsID, not sid. Draw passes GlobalMicapsID as sid, so
                // on that path a 1Feng symbol ends with i = 9 and speed WindData[9] = 32. If a
                // caller passes another wind sid while GlobalMicapsID is 1Feng, that index is also
                // replaced by 9.
                if (String.Compare(GlobalMicapsID, "RENVOFEN_MICAPS3_INTERACTIVE_1Feng") == 0)
                {
                    i = 9;
                }
                float ang;
                // The direction comes from the second data point's X, in the degrees that
                // DrawWindXY converts itself. The Y of that point is not read here.
                ang = pt[1].X;
                // Factor 2 doubles every local offset, so the bare shaft is 28 screen units long.
                // Type 0 puts triangles and barbs on the +Y side of the shaft in its local frame.
                DrawWindXY(pDC, new PointF(x, y), WindData[i], ang, 2, pen, 0, 1);//方向标注风向
                float rx = x, ry = y;
                // The hit box moves toward the side the shaft points to. Example: ang 45 converts
                // to a math angle of 45 degrees, and with factor 2 the shaft tip lands near
                // (x+19.8, y-19.8), up and to the right. This branch then sets ry to y-32, so the
                // box covers x..x+32 by y-32..y.
                if ((ang >= 0) && (ang < 90))
                {
                    ry = y - 32;
                }
                else if ((ang >= 180) && (ang < 270))
                {
                    // Example: ang 200 gives a math angle of 250 degrees and a tip near (x-9.6,
                    // y+26.3), down and to the left, so the box shifts 16 left to x-16..x+16 by
                    // y..y+32.
                    rx = x - 16;
                }
                else if ((ang > 270) && (ang < 360))
                {
                    rx = x - 16;
                    ry = y - 32;
                }
                // Angles from 90 up to 180, exactly 270, 360 or more, and negative values match no
                // branch and keep the box at x..x+32 by y..y+32. The casts truncate fractional
                // screen coordinates toward zero.
                rect = new Rectangle((int)(rx), (int)(ry), 32, 32);
            }
        }



        /// <summary>
        /// Draws a cloud-amount glyph from CloudAmount with DrawSymbolDM22, which strokes outlines
        /// and scales by its bl argument. The local scale of 0.25 hides the field of the same name,
        /// so a table radius of 40 becomes a circle of radius 10 here, while weather glyphs use
        /// 0.4.
        /// </summary>
        protected void DrawCloudAmount(GLGraphics pDC, float x, float y, int id, Pen pen)
        {
            float scale = 0.25f;
            // Negative ids draw nothing, and ids above 9 are clamped to 9, so for example 12 draws
            // MN9.
            if (id < 0) return;
            if (id > 9) id = 9;
            DrawSymbolDM22(pDC, x, y, (int[,])CloudAmount[id], scale, pen);
        }

        /// <summary>
        /// Turns a numeric weather code into a glyph. The Weather array starts at MW2, so for any
        /// code that passes the guard, Weather[id-2] is table MW{id}. For example, 60 reads index
        /// 58, table MW60.
        /// </summary>
        public void DrawWeather(GLGraphics pDC, float x, float y, int id, Pen pen)
        {
            switch (id)
            {
                // These two codes are accepted but draw nothing.
                case (9999):
                    break;
                case (9999999):
                    break;
                default:
                    // Codes below 4, above 199, and exactly 100 or 101 are ignored. Codes 102 to
                    // 199 fold back to 2 to 99, so 160 draws the same glyph as 60. Codes 4 to 99
                    // are used as they are.
                    if ((id < 4) || (id > 199) || (id == 100) || (id == 101)) return;
                    if (id >= 100) id = id - 100;
                    DrawSymbolDM(pDC, x, y, (int[,])Weather[id - 2], pen);
                    break;
            }
        }

        /// <summary>
        /// Interprets a glyph table as a pen program and draws outlines. Each row is (op, dx, dy):
        /// 777 strokes a circle of radius dx*bl around the current point, 888 draws a segment to a
        /// point offset by (dx*bl, -dy*bl) and moves there, and 999 moves by the same offset
        /// without drawing. Offsets are relative, accumulating from (bx, by). Example with MN1 and
        /// bl 0.25: a circle of radius 10, a move up 10, a line down 20, then a move up 10, which
        /// draws a vertical diameter.
        /// </summary>
        public void DrawSymbolDM22(GLGraphics g, float bx, float by, int[,] pS, float bl, Pen pen)
        {
            float x, y, xn, yn;
            xn = bx;
            yn = by;
            x = xn;
            y = yn;
            int i = 0;
            // The loop stops only at a row whose op is 0, so every table must end with one. Ops
            // other than 777, 888, 999 and 0 are skipped without moving.
            while (pS[i, 0] != 0)
            {
                float px, py;
                // Both offsets are scaled by bl. dy is subtracted from screen y below, so positive
                // table values move up on a screen whose y grows downward.
                px = pS[i, 1] * bl;
                py = pS[i, 2] * bl;
                switch (pS[i, 0])
                {
                    case 777: //centre
                        // The circle uses only dx as its radius, so the third column of a 777 row
                        // is ignored. Its top-left corner is the current point minus the radius in
                        // screen units, and its width and height are the diameter divided by
                        // map.ScalefX and map.ScalefY. Here xn and yn equal x and y, because every
                        // move updates both pairs.
                        g.DrawEllipse(pen.Color, (xn - px), (yn - px), (px + px) / map.ScalefX, (px + px) / map.ScalefY);
                        break;
                    case 888: //point on line
                        // xn and yn are computed from x and y, so each step starts at the end of
                        // the previous one.
                        xn = x + px;
                        yn = y - py;
                        g.DrawLine(pen.Color, new PointF(x, y), new PointF(xn, yn), pen.Width, LineType.LINE_CONTINUOUS);
                        x = xn; y = yn;
                        break;
                    case 999:	//point not on line
                        xn = x + px;
                        yn = y - py;
                        x = xn; y = yn;
                        break;
                }
                i++;
            }
            // The pen is disposed here, so a caller must treat it as used up once the glyph is
            // drawn. DrawCloudAmount and DrawWeather(int) pass their pen straight through to these
            // interpreters.
            pen.Dispose();
        }

        /// <summary>
        /// Same pen program as DrawSymbolDM22, with two differences: offsets are scaled by the
        /// scale field (0.4 after construction) instead of an argument, and 777 rows fill the
        /// circle with a brush of the pen's colour instead of outlining it. Example with MW60: move
        /// 12 right and 14 down from the anchor, fill a dot of radius 4, then fill a dot of radius
        /// 2 at the same point.
        /// </summary>
        public void DrawSymbolDM(GLGraphics g, float bx, float by, int[,] pS, Pen pen)
        {
            float xn = bx, yn = by, x, y;
            // One brush serves every 777 row of the table.
            Brushs b = new SolidBrushs(pen.Color);
            xn = bx;
            yn = by;
            x = xn;
            y = yn;
            int i = 0;
            while (pS[i, 0] != 0)
            {
                float px, py;
                px = pS[i, 1] * scale;
                py = pS[i, 2] * scale;
                switch (pS[i, 0])
                {
                    case 777: //centre
                        // Filled dot, with the same geometry and the same ignored third column as
                        // the outline version.
                        g.FillEllipse(b, (xn - px), (yn - px), (px + px) / map.ScalefX, (px + px) / map.ScalefY);
                        break;
                    case 888: //point on line
                        xn = x + px;
                        yn = y - py;
                        g.DrawLine(pen.Color, new PointF(x, y), new PointF(xn, yn), pen.Width, LineType.LINE_CONTINUOUS);
                        x = xn; y = yn;
                        break;
                    case 999:	//point not on line
                        xn = x + px;
                        yn = y - py;
                        x = xn; y = yn;
                        break;
                }
                i++;
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws a wind shaft with speed marks. Everything is built in a local frame where the
        /// shaft runs along +X from the origin to X = 14 and marks step back from the tip toward
        /// the base. Each local point is scaled by factor and rotated about baseXY. After adding 1,
        /// the speed is split greedily into filled triangles worth 50, outline triangles worth 20,
        /// full barbs worth 4 and at most one half barb worth 2. type chooses which side of the
        /// shaft the marks lean to.
        /// </summary>
        public void DrawWindXY(GLGraphics canvas, PointF baseXY, float fSpeed, float ang, float factor, Pen pen, int type, int lWidth)
        {

            Color color = pen.Color;

            ang = 360 - ang + 90; // 由气象坐标转化为数学坐标
            // The line above computes 450 minus ang, and this step wraps it once: direction 0
            // becomes 90, 90 becomes 0 and 270 becomes 180. Inputs above 450 give negative
            // results, which Cos and Sin still handle.
            if (ang >= 360)
                ang = ang - 360;
            // Converted to radians for Math.Cos and Math.Sin.
            ang = ang * (float)(System.Math.PI / 180);
            int i;
            PointF[] ptxy = new PointF[3];
            // The speed is raised by 1 before splitting. Example with 32: 33 gives py 0, px 1
            // (33/20), qz 3 ((33-20)/4) and ph 0, so one outline triangle and three barbs. Speed 0
            // becomes 1 and yields no marks at all.
            fSpeed++;
            int py = (int)(fSpeed / 50.0);//50:三角形
            int px = (int)(fSpeed - py * 50) / 20;   //20:旗杆
            int qz = (int)(fSpeed - py * 50 - px * 20) / 4;//4:两个短横及其间距之和
            // ph takes what remains after triangles and full barbs, halved and truncated, so it is
            // 0 or 1. A remainder of 0 or 1 gives 0, and 2 or 3 gives 1.
            int ph = (int)(fSpeed - py * 50 - px * 20 - 4 * qz) / 2;

            int bx, by;
            // The rotation uses the negated angle because screen y grows downward. With this sign,
            // a math angle of 90 degrees sends the shaft straight up on screen.
            double _ang = -ang;
            // bx and by are truncated copies of the base, used only as the shaft's start point.
            // Every other point is rotated about the unrounded baseXY.
            bx = (int)baseXY.X;
            by = (int)baseXY.Y;

            // pt is the cursor on the shaft in the local frame. It starts at the tip, X = 14, and
            // every mark moves it toward the base.
            PointF pt = new PointF();
            pt.X = 14;
            pt.Y = 0;
            PointF ptr = new PointF();
            PointF ptm = new PointF();
            PointF[] ptv = new PointF[3];
            // After the increment, any speed above -1 draws the shaft, including speed 0, which
            // leaves a bare shaft of 14 times factor. The far end is rotated and then truncated to
            // whole pixels.
            if (fSpeed > 0)
            {
                RotateCoord(pt, out ptr, baseXY, _ang, factor);
                canvas.DrawLine(pen.Color, new PointF(bx, by), new PointF((int)ptr.X, (int)ptr.Y), pen.Width, LineType.LINE_CONTINUOUS);
            }
            //draw p
            if (py > 0)
            {
                // Each filled triangle first steps the cursor 3 toward the base, so the first sits
                // at X = 11 and the next at X = 8. FindCoord turns the cursor into three rotated
                // vertices, and style 1 fills them.
                for (i = 0; i < py; i++)
                {
                    pt.X = pt.X - 3;

                    FindCoord(baseXY, pt, ptxy, _ang, factor, type);
                    DrawWindspeed(canvas, ptxy, 1, color, lWidth);
                }
            }
            //draw gan
            if (px > 0)
            {
                // Outline triangles continue the same 3-unit stepping after any filled ones. For
                // speed 20 (21 after the increment) the single outline triangle has local vertices
                // (11,0), (14,0) and (16,6.5) with type 0.
                for (i = 0; i < px; i++)
                {
                    pt.X = pt.X - 3;
                    FindCoord(baseXY, pt, ptxy, _ang, factor, type);
                    DrawWindspeed(canvas, ptxy, 0, color, lWidth);
                }
            }

            //draw q
            if (qz > 0)
            {
                // When triangles come first, an extra 2-unit gap separates them from the first
                // barb.
                if ((px > 0) || (py > 0))
                    pt.X = pt.X - 2;
                // Each barb runs from the cursor to a point 4 further toward the tip and 6 to the
                // side (minus for type 1, plus otherwise), then the cursor moves 2 toward the
                // base. Example for speed 4 with factor 2: one barb from local (14,0) to (18,6),
                // scaled to (28,0) and (36,12) and then rotated.
                for (i = 0; i < qz; i++)
                {
                    ptv[1].X = pt.X + 4;
                    if (type == 1)
                        ptv[1].Y = pt.Y - 6;
                    else
                        ptv[1].Y = pt.Y + 6;
                    // ptv[1] is reused. It first holds the barb's outer end, which is rotated into
                    // ptm, and is then overwritten with the rotated cursor, so the line runs from
                    // the shaft point out to ptm. Swapping these two calls would rotate an already
                    // rotated point.
                    RotateCoord(ptv[1], out ptm, baseXY, _ang, factor);
                    RotateCoord(pt, out ptv[1], baseXY, _ang, factor);
                    canvas.DrawLine(pen.Color, new PointF(ptv[1].X, ptv[1].Y), new PointF(ptm.X, ptm.Y), pen.Width, LineType.LINE_CONTINUOUS);
                    pt.X = pt.X - 2;
                }
            }
            // The half barb is half as long (2 along, 3 across) and starts at the cursor left by
            // the full barbs. Its own 2-unit gap after triangles applies only when no full barb
            // has already added one. Example for speed 6: 7 gives one full barb from X = 14, then
            // a half barb from X = 12 to (14, 3).
            if (ph > 0)
            {
                if ((px > 0) || (py > 0))
                {
                    if (qz == 0)
                        pt.X = pt.X - 2;
                }
                if (type == 1)
                    ptv[1].Y = pt.Y - 3;
                else
                    ptv[1].Y = pt.Y + 3;
                ptv[1].X = pt.X + 2;
                RotateCoord(ptv[1], out ptm, baseXY, _ang, factor);
                RotateCoord(pt, out ptv[1], baseXY, _ang, factor);
                canvas.DrawLine(pen.Color, new PointF(ptv[1].X, ptv[1].Y), new PointF(ptm.X, ptm.Y), pen.Width, LineType.LINE_CONTINUOUS);
            }
        }

        /// <summary>
        /// Closes a three-point triangle by repeating its first vertex. It outlines the triangle
        /// for style 0 and fills it with a new brush of the given colour for any other style. Only
        /// the first three entries of pt are read.
        /// </summary>
        void DrawWindspeed(GLGraphics canvas, PointF[] pt, int style_w, Color color, int lWidth)
        {
            PointF[] ptf2 = new PointF[4];

            for (int i = 0;i < 3;i++)
            {
                ptf2[i] = pt[i];
            }
            ptf2[3] = ptf2[0];
            if (style_w == 0)
            {
                canvas.DrawPolygon(color, ptf2);
            }
            else
            {
                canvas.FillPolygon(new SolidBrushs(color), ptf2);
            }
        }

        /// <summary>
        /// Scales pt by factor, rotates it by ang radians about the origin, then adds base0.
        /// Example: (14,0) with factor 2 and ang -pi/2 gives base0 plus (0, -28), straight up on
        /// screen.
        /// </summary>
        void RotateCoord(PointF pt, out PointF ptr, PointF base0, double ang, float factor)
        {
            PointF ptm = pt;
            ptm.X = pt.X * factor;
            ptm.Y = pt.Y * factor;
            ptr = new PointF();
            ptr.X = base0.X + (float)(ptm.X * System.Math.Cos(ang) - ptm.Y * System.Math.Sin(ang));
            ptr.Y = base0.Y + (float)(ptm.X * System.Math.Sin(ang) + ptm.Y * System.Math.Cos(ang));
        }

        /// <summary>
        /// Builds one speed triangle in ptxy. Its local vertices are (0,0), (3,0), and (5, 6.5) for
        /// type 0 or (5, -6.5) otherwise; each is shifted by the cursor, rotated by ang and then
        /// scaled by factor around base0. Rotating before scaling gives the same points as
        /// RotateCoord's scale-then-rotate order. ptxy needs at least three slots and is
        /// overwritten on every call.
        /// </summary>
        void FindCoord(PointF base0, PointF first, PointF[] ptxy, double ang, float factor, int type)
        {
            int i;
            PointF ptm = new PointF();
            PointF[] ptv = new PointF[3];
            ptv[0].X = 0;
            ptv[0].Y = 0;
            ptv[1].X = 3;
            ptv[1].Y = 0;
            ptv[2].X = 5;
            if (type == 0)
                ptv[2].Y = 6.5f;
            else
                ptv[2].Y = -6.5f;
            for (i = 0; i < 3; i++)
            {
                ptm.X = ptv[i].X + first.X;
                ptm.Y = ptv[i].Y + first.Y;
                ptxy[i].X = base0.X + (float)((ptm.X * System.Math.Cos(ang) - ptm.Y * System.Math.Sin(ang)) * factor);
                ptxy[i].Y = base0.Y + (float)((ptm.X * System.Math.Sin(ang) + ptm.Y * System.Math.Cos(ang)) * factor);
            }
        }

        /// <summary>
        /// Renders the symbol. When onMem is false, the graphics shift is set to the negated map
        /// shift while drawing. When onMem is true, as in Selected's redraw, the shift is left
        /// untouched.
        /// </summary>
        public override void Draw(GLGraphics g,bool onMem)
        {
            if (!onMem)
            {
                g.ShiftX = -map.ShiftX;
                g.ShiftY = -map.ShiftY;
            }
            //获得天气符号进行绘制
            float x=0, y=0;
            // The first data point is the map position. map.MemTY writes the matching screen
            // coordinates into x and y, which become the anchor for every symbol case.
            PointF[] pt = (PointF[])data;
            map.MemTY(pt[0].X, pt[0].Y, ref x, ref y);
            // Red by default and green while selected. The pen is handed to DrawWeather and
            // disposed here once that call returns.
            Pen pen=new Pen(Color.Red);
            if (selected)
            {
                pen.Color = Color.Green;
            }
            this.DrawWeather(g, x, y, GlobalMicapsID, pen);
            pen.Dispose();
            // Afterward the shift is set to the positive map shift, not to whatever value g held
            // before the call.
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
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Hit-tests the pointer against rect and toggles selection. lon and lat go through
        /// map.MemTY into screen coordinates, the same space Draw used for the anchor. It returns
        /// true when the pointer is inside the box, or when leaving the box clears an existing
        /// selection. A change of selection triggers a redraw with onMem true and a RefreshPainter
        /// call. It returns false for ids outside the list and for a miss on an unselected symbol.
        /// </summary>
        public override bool Selected(GLGraphics canvas, float lon, float lat, float x, float y)
        {
            float scrx = 0;
            float scry = 0;


            // The list covers the same ids that DrawWeather(string) handles; any other id is never
            // selectable.
            switch (GlobalMicapsID)
            {
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DaYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhenYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingDongYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DongYu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YuXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhongXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DaXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BaoXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ZhenXue"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_FuChen"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YangSha"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QiangShaBao"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingTian"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_DuoYun"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_YingTian"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_QingWu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_Wu"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_LeiBao"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BingBao"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_ShuangDong"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuanFeng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_WuFeng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_3Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_4Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_5Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_6Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_7Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_8Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_9Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_10Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_1Feng"):
                case ("RENVOFEN_MICAPS3_INTERACTIVE_BaoYu"):
                    map.MemTY(lon, lat, ref scrx, ref scry);
                    // rect holds whole pixels from the last draw, so the converted point is
                    // truncated before the test. Contains includes the left and top edges and
                    // excludes the right and bottom ones.
                    if (rect.Contains((int)scrx, (int)scry))
                    {
                        // Only a change of state redraws. A pointer moving within an already
                        // selected box returns true with no repaint.
                        if (!selected)
                        {
                            selected = true;
                            // The redraw uses onMem true, so the shift stays as it is, and it
                            // recomputes rect from the current anchor.
                            this.Draw(canvas, true);
                            canvas.viewWidget.RefreshPainter();
                        }
                        return true;
                    }
                    else
                    {
                        // Leaving the box deselects and repaints once. Here the true result
                        // reports that the view changed, not that the pointer hit the symbol.
                        if (selected)
                        {
                            selected = false;
                            this.Draw(canvas, true);
                            canvas.viewWidget.RefreshPainter();
                            return true;
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Cloud glyphs indexed by DrawCloudAmount; position n holds table MNn. These instance
        /// initializers can refer to the static tables because every static field is initialized
        /// before any instance exists.
        /// </summary>
        object[] CloudAmount = new object[]
            {
                MN0, MN1, MN2, MN3, MN4, MN5, MN6, MN7, MN8, MN9, MN10
            };
        /// <summary>
        /// Weather glyphs; position n holds table MW(n+2), which is why DrawWeather(int) subtracts
        /// 2.
        /// </summary>
        object[] Weather = new object[]
            {
                MW2,MW3,MW4,MW5,MW6,MW7,MW8,MW9,MW10,
                MW11,MW12,MW13,MW14,MW15,MW16,MW17,MW18,MW19,MW20,
                MW21,MW22,MW23,MW24,MW25,MW26,MW27,MW28,MW29,MW30,
                MW31,MW32,MW33,MW34,MW35,MW36,MW37,MW38,MW39,MW40,
                MW41,MW42,MW43,MW44,MW45,MW46,MW47,MW48,MW49,MW50,
                MW51,MW52,MW53,MW54,MW55,MW56,MW57,MW58,MW59,MW60,
                MW61,MW62,MW63,MW64,MW65,MW66,MW67,MW68,MW69,MW70,
                MW71,MW72,MW73,MW74,MW75,MW76,MW77,MW78,MW79,MW80,
                MW81,MW82,MW83,MW84,MW85,MW86,MW87,MW88,MW89,MW90,
                MW91,MW92,MW93,MW94,MW95,MW96,MW97,MW98,MW99,MW100
            };
        /// <summary>
        /// Wind speeds indexed by the Feng cases: index 0 is 0, index 1 is 4, up to index 9, which
        /// is 32. Each value is passed to DrawWindXY as fSpeed.
        /// </summary>
        float[] WindData=new float[]
            {
                0,4,6,10,12,16,20,24,28,32
            };

        /// <summary>
        /// Starts unselected with an empty hit box, so Selected reports no hit until Draw has run,
        /// and sets the weather glyph scale to 0.4.
        /// </summary>
        public C_SurfacePlotSymbol()
        {
            rect = new Rectangle();
            selected = false;
            scale = 0.4f;
        }

        /// <summary>
        /// Only the outline circle of radius 40, which is 10 on screen at DrawCloudAmount's 0.25;
        /// the 999 row does not move. QingTian draws this table.
        /// </summary>
        static int[,] MN0 =
            {
                {777,40,0},
                {999,		0,		0},
                {0,			0,		0}
            };

        /// <summary>
        /// Circle plus a vertical diameter: move up 40, line down 80, then move back up 40 to the
        /// centre.
        /// </summary>
        static int[,] MN1 =
            {
                {777,40,0},
                {999,		0,		40},
                {888,		0,		-80},
                {999,		0,		40},
                {0,			0,		0}
            };

        /// <summary>
        /// Circle, the upper half of the vertical diameter, and vertical strokes every 4 units from
        /// x = 4 to x = 36. Each stroke runs from the horizontal through the centre up to a height
        /// falling from 38 to 13, which keeps it inside the circle. The final 888 row strokes back
        /// along that horizontal from x = 40 to x = 1, so the quarter above and right of the centre
        /// is hatched.
        /// </summary>
        static int[,] MN2 =
            {
                {777,40,0},
                {888,		0,		40},
                {999,		4,		-2},
                {888,		0,		-38},
                {999,		4,		0},
                {888,		0,		36},
                {999,		4,		-1},
                {888,		0,		-35},
                {999,		4,		0},
                {888,		0,		33},
                {999,		4,		-1},
                {888,		0,		-32},
                {999,		4,		0},
                {888,		0,		29},
                {999,		4,		-3},
                {888,		0,		-26},
                {999,		4,		0},
                {888,		0,		19},
                {999,		4,		-6},
                {888,		0,		-13},
                {999,		4,		0},
                {888,		-39,	0},
                {0,			0,		0}
            };

        /// <summary>
        /// Same hatching as MN2, but the first two rows draw the full vertical diameter, from 40
        /// below the centre to 40 above.
        /// </summary>
        static int[,] MN3 =
            {
                {777,40,0},
                {999,		0,		-40},
                {888,		0,		80},
                {999,		4,		-2},
                {888,		0,		-38},
                {999,		4,		0},
                {888,		0,		36},
                {999,		4,		-1},
                {888,		0,		-35},
                {999,		4,		0},
                {888,		0,		33},
                {999,		4,		-1},
                {888,		0,		-32},
                {999,		4,		0},
                {888,		0,		29},
                {999,		4,		-3},
                {888,		0,		-26},
                {999,		4,		0},
                {888,		0,		19},
                {999,		4,		-6},
                {888,		0,		-13},
                {999,		4,		0},
                {888,		-39,	0},
                {0,			0,		0}
            };

        /// <summary>
        /// Full vertical diameter, then full-height strokes on the right: x = 3 spans -39..39, x =
        /// 7 spans -38..38, narrowing to x = 35 at -17..17, so the whole right half is hatched. The
        /// last row moves to (-1, 17) without drawing. DuoYun draws this table.
        /// </summary>
        static int[,] MN4 =
            {
                {777,40,0},
                {999,		0,		-40},
                {888,		0,		80},
                {999,		3,		-1},
                {888,		0,		-78},
                {999,		4,		1},
                {888,		0,		76},
                {999,		4,		-1},
                {888,		0,		-74},
                {999,		4,		1},
                {888,		0,		72},
                {999,		4,		-1},
                {888,		0,		-70},
                {999,		4,		2},
                {888,		0,		66},
                {999,		4,		-3},
                {888,		0,		-60},
                {999,		4,		7},
                {888,		0,		46},
                {999,		4,		-6},
                {888,		0,		-34},
                {999,		-36,	34},
                {0,			0,		0}
            };

        /// <summary>
        /// MN4's right-half hatching with strokes at x = 4 to 36, then a move to (40, 0), a line to
        /// (-40, 0) that adds the horizontal diameter, and a move back to the centre.
        /// </summary>
        static int[,] MN5 =
            {
                {777,40,0},
                {999,		0,		-40},
                {888,		0,		80},
                {999,		4,		-1},
                {888,		0,		-78},
                {999,		4,		1},
                {888,		0,		76},
                {999,		4,		-1},
                {888,		0,		-74},
                {999,		4,		1},
                {888,		0,		72},
                {999,		4,		-1},
                {888,		0,		-70},
                {999,		4,		2},
                {888,		0,		66},
                {999,		4,		-3},
                {888,		0,		-60},
                {999,		4,		7},
                {888,		0,		46},
                {999,		4,		-6},
                {888,		0,		-34},
                {999,		4,		17},
                {888,		-80,	0},
                {999,		40,		0},
                {0,			0,		0}
            };

        /// <summary>
        /// MN5's strokes followed, without returning to the centre, by full-width horizontal
        /// strokes every 4 units below it, from y = -4 to y = -36, so the lower half is hatched
        /// too. Only the upper-left quarter stays empty.
        /// </summary>
        static int[,] MN6 =
            {
                {777,40,0},
                {999,		0,		-40},
                {888,		0,		80},
                {999,		4,		-1},
                {888,		0,		-78},
                {999,		4,		1},
                {888,		0,		76},
                {999,		4,		-1},
                {888,		0,		-74},
                {999,		4,		1},
                {888,		0,		72},
                {999,		4,		-1},
                {888,		0,		-70},
                {999,		4,		2},
                {888,		0,		66},
                {999,		4,		-3},
                {888,		0,		-60},
                {999,		4,		7},
                {888,		0,		46},
                {999,		4,		-6},
                {888,		0,		-34},
                {999,		4,		17},
                {888,		-80,	0},
                {999,		1,		-4},
                {888,		78,		0},
                {999,		-1,		-4},
                {888,		-76,	0},
                {999,		1,		-4},
                {888,		74,		0},
                {999,		-1,		-4},
                {888,		-72,	0},
                {999,		1,		-4},
                {888,		70,		0},
                {999,		-2,		-4},
                {888,		-66,	0},
                {999,		3,		-4},
                {888,		60,		0},
                {999,		-7,		-4},
                {888,		-46,	0},
                {999,		6,		-4},
                {888,		34,		0},
                {999,		-17,	36},
                {0,			0,		0}
            };

        /// <summary>
        /// Vertical strokes on both sides, at x = -12 to -36 and x = 12 to 36. The band between x =
        /// -12 and x = 12 holds only horizontal strokes at y = 32, 36, -32 and -36, which join the
        /// innermost strokes.
        /// </summary>
        static int[,] MN7 =
            {
                {777,40,0},
                {999,		-12,	32},
                {888,		0,		-64},
                {999,		-4,		-4},
                {888,		0,		72},
                {999,		-4,		-1},
                {888,		0,		-70},
                {999,		-4,		2},
                {888,		0,		66},
                {999,		-4,		-3},
                {888,		0,		-60},
                {999,		-4,		7},
                {888,		0,		46},
                {999,		-4,		-6},
                {888,		0,		-34},
                {999,		48,		49},
                {888,		-24,	0},
                {999,		28,		4},
                {888,		-32,	0},
                {999,		4,		-68},
                {888,		24,		0},
                {999,		-28,	-4},
                {888,		32,		0},
                {999,		-4,		4},
                {888,		0,		64},
                {999,		4,		4},
                {888,		0,		-72},
                {999,		4,		1},
                {888,		0,		70},
                {999,		4,		-2},
                {888,		0,		-66},
                {999,		4,		3},
                {888,		0,		60},
                {999,		4,		-7},
                {888,		0,		-46},
                {999,		4,		6},
                {888,		0,		34},
                {999,		-36,	-17},
                {0,			0,		0}
            };

        /// <summary>
        /// Right-half strokes at x = 4 to 36, then a move to (-4, 38) and matching strokes on the
        /// left from x = -4 to x = -36, so the whole circle is hatched. YingTian draws this table.
        /// </summary>
        static int[,] MN8 =
            {
                {777,40,0},
                {999,		0,		-40},
                {888,		0,		80},
                {999,		4,		-1},
                {888,		0,		-78},
                {999,		4,		1},
                {888,		0,		76},
                {999,		4,		-1},
                {888,		0,		-74},
                {999,		4,		1},
                {888,		0,		72},
                {999,		4,		-1},
                {888,		0,		-70},
                {999,		4,		2},
                {888,		0,		66},
                {999,		4,		-3},
                {888,		0,		-60},
                {999,		4,		7},
                {888,		0,		46},
                {999,		4,		-6},
                {888,		0,		-34},
                {999,		-40,	55},
                {888,		0,		-78},
                {999,		-4,		1},
                {888,		0,		76},
                {999,		-4,		-1},
                {888,		0,		-74},
                {999,		-4,		1},
                {888,		0,		72},
                {999,		-4,		-1},
                {888,		0,		-70},
                {999,		-4,		2},
                {888,		0,		66},
                {999,		-4,		-3},
                {888,		0,		-60},
                {999,		-4,		7},
                {888,		0,		46},
                {999,		-4,		-6},
                {888,		0,		-34},
                {999,		36,		17},
                {0,			0,		0}
            };

        /// <summary>
        /// Circle with two diagonals crossing at the centre, from (-23,23) to (24,-24) and from
        /// (-23,-24) to (24,23).
        /// </summary>
        static int[,] MN9 =//大雾图文件符
            {
                {777,40,0},
                {999,		-23,	23},
                {888,		47,		-47},
                {999,		-47,	0},
                {888,		47,		47},
                {999,		-47,	-47},
                {0,			0,		0}
            };

        /// <summary>
        /// Circle with a horizontal diameter from (-40,0) to (40,0), ending back at the centre.
        /// </summary>
        static int[,] MN10 =//霾
            {
                {777,40,0},
                {999,		-40,	0},
                {888,		80,		0},
                {999,		-40,	0},
                {0,			0,		0}
            };

        /// <summary>
        /// Coordinates in these MW comments are table units with y up, starting at the anchor,
        /// before DrawSymbolDM multiplies them by 0.4. Here three 888 rows whose offsets sum to
        /// zero close a triangle with its base from (5,-10) to (55,-10) and its apex at (30,-60).
        /// </summary>
        static int[,] MW2 =
            {
                {999,		5,			-10},
                {888,		25,			-50},
                {888,		25,			50},
                {888,		-50,		0},
                {999,		55,			10},
                {0,			0,			0}
            };

        static int[,] MW3 =
            {
                {999,		1,			-65},
                {888,		0,			60},
                {888,		45,			0},
                {888,		-20,		-20},
                {888,		20,			-40},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		0},
                {999,		15,			65},
                {0,			0,			0}
            };

        static int[,] MW4 =
            {
                {999,		10,			-60},
                {888,		0,			40},
                {888,		10,			0},
                {888,		10,			-10},
                {888,		5,			0},
                {888,		10,			10},
                {888,		5,			0},
                {888,		10,			-10},
                {999,		0,			30},
                {0,			0,			0}
            };

        static int[,] MW5 =
            {
                {999,		30,			-30},
                {888,		0,			-10},
                {888,		-10,		-10},
                {888,		-10,		0},
                {888,		-10,		10},
                {888,		0,			10},
                {888,		10,			10},
                {888,		10,			0},
                {888,		10,			-10},
                {888,		10,			10},
                {888,		10,			0},
                {888,		10,			-10},
                {888,		0,			-10},
                {888,		-10,		-10},
                {888,		-10,		0},
                {888,		-10,		10},
                {999,		30,			40},
                {0,			0,			0}
            };

        /// <summary>
        /// FuChen, code 6: one continuous polyline from (40,-10) over (20,0), down to (10,-20),
        /// across to (40,-40) and round through (20,-60) to (10,-50), followed by a move that draws
        /// nothing.
        /// </summary>
        static int[,] MW6 =
            {
                {999,		40,			-10},
                {888,		-10,		10},
                {888,		-10,		0},
                {888,		-10,		-10},
                {888,		0,			-10},
                {888,		30,			-20},
                {888,		0,			-10},
                {888,		-10,		-10},
                {888,		-10,		0},
                {888,		-10,		10},
                {999,		60,			60},
                {0,			0,			0}
            };

        /// <summary>
        /// YangSha, code 7: a nine-stroke curve from (50,-30) to (15,-50), then a vertical stroke
        /// from (32,-70) up to (32,5). Two short strokes to (22,-5) and (42,-5) meet at the top of
        /// that vertical stroke.
        /// </summary>
        static int[,] MW7 =
            {
                {999,		50,			-30},
                {888,		-5,			10},
                {888,		-20,		0},
                {888,		-10,		-5},
                {888,		0,			-10},
                {888,		35,			-10},
                {888,		0,			-10},
                {888,		-10,		-5},
                {888,		-20,		0},
                {888,		-5,			10},
                {999,		17,			-20},
                {888,		0,			75},
                {888,		-10,		-10},
                {888,		10,			10},
                {888,		10,			-10},
                {999,		17,			5},
                {0,			0,			0}
            };

        static int[,] MW8 =
            {
                {999,		40,			10},
                {888,		-20,		-20},
                {888,		0,			-15},
                {888,		10,			-5},
                {888,		10,			0},
                {888,		10,			5},
                {888,		0,			10},
                {888,		-10,		5},
                {888,		-10,		0},
                {888,		-10,		-5},
                {888,		-5,			-15},
                {888,		0,			-10},
                {888,		5,			-15},
                {888,		10,			-5},
                {888,		10,			0},
                {888,		10,			5},
                {888,		0,			10},
                {888,		-10,		5},
                {888,		-10,		0},
                {888,		-10,		-5},
                {888,		0,			-15},
                {888,		20,			-20},
                {999,		30,			80},
                {0,			0,			0}
            };

        static int[,] MW9 =
            {
                {999,		5,			-5},
                {888,		-10,		-20},
                {888,		0,			-20},
                {888,		10,			-20},
                {999,		-5,			65},
                {999,		40,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		25},
                {888,		50,			0},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		-10,		-10},
                {999,		5,			40},
                {888,		10,			-20},
                {888,		0,			-20},
                {888,		-10,		-20},
                {999,		10,			65},
                {0,			0,			0}
            };

        /// <summary>
        /// QingWu, code 10: two parallel horizontal strokes, each 60 long, at y = -30 and y = -60.
        /// </summary>
        static int[,] MW10 =
            {
                {999,		0,			-30},
                {888,		60,			0},
                {999,		0,			-30},
                {888,		-60,		0},
                {999,		65,			50},
                {0,			0,			0}
            };

        /// <summary>
        /// Three rows 20 apart, at y = -20, -40 and -60, each made of two 20-long strokes with a 20
        /// gap between them. MW12 makes the third row solid and MW41 the middle one.
        /// </summary>
        static int[,] MW11 =
            {
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			-20},
                {888,		-20,		0},
                {999,		-20,		0},
                {888,		-20,		0},
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW12 =
            {
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			-20},
                {888,		-20,		0},
                {999,		-20,		0},
                {888,		-20,		0},
                {999,		0,			-20},
                {888,		60,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW13 =
            {
                {999,		40,			0},
                {888,		-30,		-30},
                {888,		40,			-40},
                {888,		-10,		20},
                {888,		10,			-20},
                {888,		-20,		10},
                {999,		20,			60},
                {0,			0,			0}
            };

        /// <summary>
        /// A filled dot of radius 2 at (25,-20) above an open three-stroke curve from (-5,-30) down
        /// to (35,-50) and back up to (55,-30).
        /// </summary>
        static int[,] MW14 =
            {
                {999,		25,			-20},
                {777,		5,			0},
                {999,		-30,		-10},
                {888,		20,			-20},
                {888,		20,			0},
                {888,		20,			20},
                {999,		0,			30},
                {0,			0,			0}
            };

        static int[,] MW15 =
            {
                {999,		25,			-35},
                {777,		5,			0},
                {999,		-30,		-30},
                {888,		15,			20},
                {888,		0,			20},
                {888,		-10,		20},
                {999,		60,			0},
                {888,		-15,		-20},
                {888,		0,			-20},
                {888,		15,			-20},
                {999,		0,			65},
                {0,			0,			0}
            };

        static int[,] MW16 =
            {
                {999,		25,			-35},
                {777,		5,			0},
                {999,		-15,		30},
                {888,		-15,		-20},
                {888,		0,			-20},
                {888,		15,			-20},
                {999,		30,			0},
                {888,		15,			20},
                {888,		0,			20},
                {888,		-15,		20},
                {999,		15,			5},
                {0,			0,			0}
            };

        static int[,] MW17 =
            {
                {999,		10,			-10},
                {888,		-10,		-15},
                {888,		0,			-20},
                {888,		10,			-15},
                {999,		15,			5},
                {888,		0,			40},
                {888,		30,			0},
                {888,		-15,		-15},
                {888,		15,			-25},
                {888,		5,			10},
                {888,		-5,			-10},
                {888,		-10,		5},
                {999,		20,			-10},
                {888,		10,			15},
                {888,		0,			20},
                {888,		-15,		15},
                {999,		10,			10},
                {0,			0,			0}
            };

        static int[,] MW18 =
            {
                {999,		10,			0},
                {888,		20,			-70},
                {888,		20,			70},
                {888,		-20,		-20},
                {888,		-20,		20},
                {999,		50,			0},
                {0,			0,			0}
            };

        static int[,] MW19 =
            {
                {888,		20,			-10},
                {888,		0,			-50},
                {888,		-20,		-10},
                {999,		60,			0},
                {888,		-20,		10},
                {888,		0,			50},
                {888,		20,			10},
                {999,		0,			0},
                {0,			0,			0}
            };

        /// <summary>
        /// MW20 to MW28 all begin with the same four rows: a move 70 down, then strokes right 60,
        /// up 70 and left 60. These give three sides of a 60 by 70 frame; its left side, at the
        /// anchor's x, is not stroked. The rows after those four draw the contents inside the
        /// frame.
        /// </summary>
        static int[,] MW20 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		30,			-30},
                {777,		8,			0},
                {999,		10,			-5},
                {888,		-25,		-20},
                {999,		45,			55},
                {0,			0,			0}
            };

        static int[,] MW21 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		30,			-35},
                {777,		8,			0},
                {999,		30,			35},
                {0,			0,			0}
            };

        static int[,] MW22 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		10,			-15},
                {888,		40,			-40},
                {999,		-40,		0},
                {888,		40,			40},
                {999,		0,			-20},
                {888,		-40,		0},
                {999,		50,			35},
                {0,			0,			0}
            };

        static int[,] MW23 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		10,			-20},
                {888,		40,			-50},
                {999,		-40,		0},
                {888,		40,			50},
                {999,		0,			-25},
                {888,		-40,		0},
                {999,		20,			30},
                {777,		6,			0},
                {999,		25,			15},
                {0,			0,			0}
            };

        static int[,] MW24 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		15,			-50},
                {888,		-5,			10},
                {888,		0,			10},
                {888,		5,			10},
                {888,		10,			0},
                {888,		10,			-30},
                {888,		5,			0},
                {888,		10,			10},
                {888,		0,			10},
                {888,		-2,			10},
                {999,		20,			20},
                {0,			0,			0}
            };

        static int[,] MW25 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		15,			-30},
                {888,		15,			-30},
                {888,		15,			30},
                {888,		-30,		0},
                {999,		15,			10},
                {777,		3,			0},
                {999,		30,			20},
                {0,			0,			0}
            };

        static int[,] MW26 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		10,			-40},
                {888,		20,			-20},
                {888,		20,			20},
                {888,		-40,		0},
                {999,		5,			30},
                {888,		30,			-20},
                {999,		-30,		0},
                {888,		30,			20},
                {888,		0,			-10},
                {888,		-39,		0},
                {999,		45,			20},
                {0,			0,			0}
            };

        static int[,] MW27 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		15,			-30},
                {888,		15,			20},
                {888,		15,			-20},
                {888,		-30,		0},
                {999,		0,			-10},
                {888,		30,			0},
                {888,		-15,		-20},
                {888,		-15,		20},
                {999,		45,			40},
                {0,			0,			0}
            };

        static int[,] MW28 =
            {
                {999,		0,			-70},
                {888,		60,			0},
                {888,		0,			70},
                {888,		-60,		0},
                {999,		10,			-20},
                {888,		40,			0},
                {999,		0,			-15},
                {888,		-40,		0},
                {999,		0,			-15},
                {888,		40,			0},
                {999,		15,			50},
                {0,			0,			0}
            };

        static int[,] MW29 =
            {
                {888,		60,			0},
                {888,		0,			-70},
                {888,		-60,		0},
                {999,		15,			15},
                {888,		0,			40},
                {888,		30,			0},
                {888,		-15,		-15},
                {888,		15,			-25},
                {888,		5,			10},
                {888,		-5,			-10},
                {888,		-10,		5},
                {999,		25,			50},
                {0,			0,			0}
            };

        /// <summary>
        /// MW30 to MW35 share the same nine-stroke curve, starting at (30,-10) in MW30 and MW33 and
        /// at (40,-10) in the others. They differ only in the strokes added after it.
        /// </summary>
        static int[,] MW30 =
            {
                {999,		30,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		25},
                {888,		50,			0},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		-10,		-10},
                {999,		20,			-25},
                {888,		0,			70},
                {999,		0,			0},
                {0,			0,			0}
            };

        static int[,] MW31 =
            {
                {999,		40,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		25},
                {888,		50,			0},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		-10,		-10},
                {999,		10,			45},
                {0,			0,			0}
            };

        static int[,] MW32 =
            {
                {999,		40,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		25},
                {888,		50,			0},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		-10,		-10},
                {999,		-50,		-25},
                {888,		0,			70},
                {999,		60,			0},
                {0,			0,			0}
            };

        static int[,] MW33 =
            {
                {999,		30,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		15},
                {888,		40,			0},
                {999,		0,			10},
                {888,		-40,		0},
                {999,		50,			-5},
                {888,		-20,		10},
                {888,		20,			-10},
                {888,		-20,		-10},
                {999,		30,			-20},
                {888,		0,			70},
                {999,		0,			0},
                {0,			0,			0}
            };

        /// <summary>
        /// QiangShaBao, code 34: the shared curve from (40,-10), two horizontal strokes from x = 10
        /// to 50 at y = -45 and y = -35 crossing it, and an arrowhead with its tip at (60,-40)
        /// pointing right.
        /// </summary>
        static int[,] MW34 =
            {
                {999,		40,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		15},
                {888,		40,			0},
                {999,		0,			10},
                {888,		-40,		0},
                {999,		50,			-5},
                {888,		-20,		10},
                {888,		20,			-10},
                {888,		-20,		-10},
                {999,		20,			50},
                {0,			0,			0}
            };

        static int[,] MW35 =
            {
                {999,		40,			-10},
                {888,		-5,			10},
                {888,		-10,		0},
                {888,		-5,			-10},
                {888,		0,			-15},
                {888,		20,			-20},
                {888,		0,			-15},
                {888,		-5,			-10},
                {888,		-10,		0},
                {888,		-5,			10},
                {999,		-10,		15},
                {888,		40,			0},
                {999,		0,			10},
                {888,		-40,		0},
                {999,		50,			-5},
                {888,		-20,		10},
                {888,		20,			-10},
                {888,		-20,		-10},
                {999,		-40,		50},
                {888,		0,			-70},
                {999,		70,			70},
                {0,			0,			0}
            };

        static int[,] MW36 =
            {
                {999,		30,			0},
                {888,		0,			-70},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		10,			10},
                {999,		-40,		25},
                {888,		60,			0},
                {888,		-10,		-10},
                {888,		10,			10},
                {888,		-10,		10},
                {999,		10,			25},
                {0,			0,			0}
            };

        static int[,] MW37 =
            {
                {999,		30,			0},
                {888,		0,			-70},
                {888,		-10,		10},
                {888,		10,			-10},
                {888,		10,			10},
                {999,		-40,		20},
                {888,		50,			0},
                {999,		10,			5},
                {888,		-15,		10},
                {999,		-45,		-5},
                {888,		50,			0},
                {888,		10,			-5},
                {888,		-15,		-10},
                {999,		15,			45},
                {0,			0,			0}
            };

        static int[,] MW38 =
            {
                {999,		30,			-70},
                {888,		0,			70},
                {888,		-10,		-10},
                {888,		10,			10},
                {888,		10,			-10},
                {999,		-40,		-25},
                {888,		60,			0},
                {888,		-10,		-10},
                {888,		10,			10},
                {888,		-10,		10},
                {999,		10,			25},
                {0,			0,			0}
            };

        static int[,] MW39 =
            {
                {999,		30,			-70},
                {888,		0,			70},
                {888,		-10,		-10},
                {888,		10,			10},
                {888,		10,			-10},
                {999,		-40,		-30},
                {888,		50,			0},
                {999,		10,			5},
                {888,		-15,		10},
                {999,		-45,		-5},
                {888,		50,			0},
                {888,		10,			-5},
                {888,		-15,		-10},
                {999,		15,			45},
                {0,			0,			0}
            };

        static int[,] MW40 =
            {
                {999,		10,			0},
                {888,		-10,		-15},
                {888,		0,			-20},
                {888,		10,			-15},
                {999,		10,			10},
                {888,		30,			0},
                {999,		0,			15},
                {888,		-30,		0},
                {999,		0,			15},
                {888,		30,			0},
                {999,		10,			10},
                {888,		10,			-15},
                {888,		0,			-20},
                {888,		-10,		-10},
                {999,		10,			60},
                {0,			0,			0}
            };

        static int[,] MW41 =
            {
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			-20},
                {888,		-60,		0},
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW42 =
            {
                {999,		0,			-20},
                {888,		15,			0},
                {999,		15,			0},
                {888,		15,			0},
                {999,		0,			-20},
                {888,		-45,		0},
                {999,		0,			-20},
                {888,		45,			0},
                {999,		15,			-10},
                {888,		0,			70},
                {999,		0,			0},
                {0,			0,			0}
            };

        static int[,] MW43 =
            {
                {999,		0,			-20},
                {888,		45,			0},
                {999,		0,			-20},
                {888,		-45,		0},
                {999,		0,			-20},
                {888,		45,			0},
                {999,		15,			-10},
                {888,		0,			70},
                {999,		0,			0},
                {0,			0,			0}
            };

        static int[,] MW44 =
            {
                {999,		0,			-20},
                {888,		20,			0},
                {999,		20,			0},
                {888,		20,			0},
                {999,		0,			-20},
                {888,		-60,		0},
                {999,		0,			-20},
                {888,		60,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        /// <summary>
        /// Wu, code 45: three solid horizontal strokes, each 60 long, at y = -20, -40 and -60,
        /// drawn back and forth.
        /// </summary>
        static int[,] MW45 =
            {
                {999,		0,			-20},
                {888,		60,			0},
                {999,		0,			-20},
                {888,		-60,		0},
                {999,		0,			-20},
                {888,		60,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW46 =
            {
                {888,		0,			-70},
                {999,		15,			50},
                {888,		15,			0},
                {999,		15,			0},
                {888,		15,			0},
                {999,		0,			-20},
                {888,		-45,		0},
                {999,		0,			-20},
                {888,		45,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW47 =
            {
                {888,		0,			-70},
                {999,		15,			50},
                {888,		45,			0},
                {999,		0,			-20},
                {888,		-45,		0},
                {999,		0,			-20},
                {888,		45,			0},
                {999,		0,			50},
                {0,			0,			0}
            };

        static int[,] MW48 =
            {
                {999,		0,			-20},
                {888,		15,			0},
                {888,		15,			-40},
                {888,		15,			40},
                {888,		15,			0},
                {999,		-10,		-20},
                {888,		-40,		0},
                {999,		-10,		-20},
                {888,		60,			0},
                {999,		0,			60},
                {0,			0,			0}
            };

        static int[,] MW49 =
            {
                {999,		0,			-20},
                {888,		60,			0},
                {999,		-15,		0},
                {888,		-15,		-40},
                {888,		-15,		40},
                {999,		-5,			-20},
                {888,		40,			0},
                {999,		10,			-20},
                {888,		-60,		0},
                {999,		60,			60},
                {0,			0,			0}
            };

        static int[,] MW50 =
            {
                {999,		30,			-25},
                {777,		3,			0},
                {777,		10,			0},
                {999,		10,			-2},
                {888,		-25,		-25},
                {999,		45,			65},
                {0,			0,			0}
            };

        static int[,] MW51 =
            {
                {999,		10,			-25},
                {777,		5,			10},
                {777,		10,			10},
                {999,		10,			-5},
                {888,		-25,		-25},
                {999,		55,			30},
                {777,		10,			10},
                {777,		5,			10},
                {999,		10,			-5},
                {888,		-25,		-25},
                {999,		25,			55},
                {0,			0,			0}
            };

        static int[,] MW52 =
            {
                {999,		30,			-5},
                {777,		6,			10},
                {999,		10,			-5},
                {888,		-25,		-25},
                {999,		15,			-5},
                {777,		6,			10},
                {999,		10,			-5},
                {888,		-25,		-25},
                {999,		45,			70},
                {0,			0,			0}
            };

        static int[,] MW53 =
            {
                {999,		30,			-5},
                {777,		5,			10},
                {999,		10,			-5},
                {888,		-15,		-15},
                {999,		-15,		-20},
                {777,		5,			0},
                {999,		10,			-5},
                {888,		-15,		-15},
                {999,		45,			20},
                {777,		5,			0},
                {999,		10,			-5},
                {888,		-15,		-15},
                {999,		15,			65},
                {0,			0,			0}
            };

        static int[,] MW54 =
            {
                {999,		35,			-5},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		5,			-10},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		5,			-10},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		35,			70},
                {0,			0,			0}
            };

        static int[,] MW55 =
            {
                {999,		30,			-5},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		-20,		-10},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		55,			15},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		-20,		-15},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		35,			70},
                {0,			0,			0}
            };

        static int[,] MW56 =
            {
                {999,		0,			-50},
                {888,		0,			20},
                {888,		10,			10},
                {888,		10,			0},
                {888,		20,			-30},
                {888,		10,			0},
                {888,		10,			10},
                {888,		0,			20},
                {999,		-45,		-25},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-15},
                {999,		50,			65},
                {0,			0,			0}
            };

        static int[,] MW57 =
            {
                {999,		0,			-50},
                {888,		0,			20},
                {888,		10,			10},
                {888,		10,			0},
                {888,		20,			-30},
                {888,		10,			0},
                {888,		10,			10},
                {888,		0,			20},
                {999,		-45,		-25},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-15},
                {999,		35,			40},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-15},
                {999,		20,			45},
                {0,			0,			0}
            };

        static int[,] MW58 =
            {
                {999,		30,			-5},
                {777,		6,			0},
                {999,		0,			-30},
                {777,		8,			0},
                {999,		10,			-5},
                {888,		-15,		-25},
                {999,		35,			70},
                {0,			0,			0}
            };

        static int[,] MW59 =
            {
                {999,		35,			-5},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		5,			-15},
                {777,		5,			0},
                {999,		0,			-20},
                {777,		5,			0},
                {999,		5,			-5},
                {888,		-10,		-10},
                {999,		35,			70},
                {0,			0,			0}
            };

        /// <summary>
        /// XiaoYu, code 60: two filled dots centred on the same point (30,-35), with screen radius
        /// 4 and 2, so they show as one dot.
        /// </summary>
        static int[,] MW60 =
            {
                {999,		30,			-35},
                {777,		10,			0},
                {777,		5,			0},
                {999,		30,			35},
                {0,			0,			0}
            };

        /// <summary>
        /// ZhongYu, code 61: two dots of screen radius 3.2 at (10,-35) and (50,-35).
        /// </summary>
        static int[,] MW61 =
            {
                {999,		10,			-35},
                {777,		8,			0},
                {999,		40,			0},
                {777,		8,			0},
                {999,		10,			35},
                {0,			0,			0}
            };

        static int[,] MW62 =
            {
                {999,		30,			-15},
                {777,		8,			0},
                {999,		0,			-30},
                {777,		8,			0},
                {999,		30,			45},
                {0,			0,			0}
            };

        /// <summary>
        /// DaYu, code 63: three dots, one at (30,-10) and two below it at (10,-50) and (50,-50).
        /// </summary>
        static int[,] MW63 =
            {
                {999,		30,			-10},
                {777,		8,			0},
                {999,		-20,		-40},
                {777,		8,			0},
                {999,		40,			0},
                {777,		8,			0},
                {999,		10,			50},
                {0,			0,			0}
            };

        static int[,] MW64 =
            {
                {999,		30,			-5},
                {777,		5,			0},
                {999,		0,			-25},
                {777,		5,			0},
                {999,		0,			-25},
                {777,		5,			0},
                {999,		30,			55},
                {0,			0,			0}
            };

        /// <summary>
        /// BaoYu, code 65: four dots in a diamond, at (30,-5), (5,-30), (55,-30) and (30,-55).
        /// </summary>
        static int[,] MW65 =
            {
                {999,		30,			-5},
                {777,		6,			0},
                {999,		-25,		-25},
                {777,		6,			0},
                {999,		50,			0},
                {777,		6,			0},
                {999,		-25,		-25},
                {777,		6,			0},
                {999,		30,			55},
                {0,			0,			0}
            };

        /// <summary>
        /// QingDongYu, code 66: a seven-stroke line from (0,-50) up to (0,-30), over to (40,-50)
        /// and up to (60,-20), plus one dot at (15,-45). MW67, used by DongYu, adds a second dot at
        /// (45,-25).
        /// </summary>
        static int[,] MW66 =
            {
                {999,		0,			-50},
                {888,		0,			20},
                {888,		10,			10},
                {888,		10,			0},
                {888,		20,			-30},
                {888,		10,			0},
                {888,		10,			10},
                {888,		0,			20},
                {999,		-45,		-25},
                {777,		5,			0},
                {999,		45,			45},
                {0,			0,			0}
            };

        static int[,] MW67 =
            {
                {999,		0,			-50},
                {888,		0,			20},
                {888,		10,			10},
                {888,		10,			0},
                {888,		20,			-30},
                {888,		10,			0},
                {888,		10,			10},
                {888,		0,			20},
                {999,		-45,		-25},
                {777,		5,			0},
                {999,		30,			20},
                {777,		5,			0},
                {999,		15,			25},
                {0,			0,			0}
            };

        /// <summary>
        /// YuXue, code 68: a dot at (30,-15) above a three-stroke star centred at (30,-55), made of
        /// two diagonals and a horizontal.
        /// </summary>
        static int[,] MW68 =
            {
                {999,		30,			-15},
                {777,		5,			0},
                {999,		-20,		-25},
                {888,		40,			-30},
                {999,		-40,		0},
                {888,		40,			30},
                {999,		0,			-15},
                {888,		-40,		0},
                {999,		50,			55},
                {0,			0,			0}
            };

        static int[,] MW69 =
            {
                {999,		15,			0},
                {888,		30,			-25},
                {999,		0,			20},
                {888,		-30,		-20},
                {999,		0,			10},
                {888,		30,			0},
                {999,		-15,		-25},
                {777,		5,			0},
                {999,		-15,		-15},
                {888,		30,			-20},
                {999,		-30,		0},
                {888,		30,			20},
                {999,		0,			-10},
                {888,		-30,		0},
                {999,		45,			60},
                {0,			0,			0}
            };

        /// <summary>
        /// XiaoXue, code 70: three strokes crossing at (30,-35). The diagonals run from (10,-10) to
        /// (50,-60) and from (50,-10) to (10,-60), and the horizontal runs from (5,-35) to
        /// (55,-35).
        /// </summary>
        static int[,] MW70 =
            {
                {999,		10,			-10},
                {888,		40,			-50},
                {999,		0,			50},
                {888,		-40,		-50},
                {999,		-5,			25},
                {888,		50,			0},
                {999,		5,			35},
                {0,			0,			0}
            };

        /// <summary>
        /// ZhongXue, code 71: two such three-stroke stars side by side, centred near (17.5,-35) and
        /// (72.5,-35).
        /// </summary>
        static int[,] MW71 =
            {
                {999,		5,			-20},
                {888,		25,			-30},
                {999,		0,			30},
                {888,		-25,		-30},
                {999,		-5,			15},
                {888,		35,			0},
                {999,		20,			0},
                {888,		35,			0},
                {999,		-5,			-15},
                {888,		-25,		30},
                {999,		0,			-30},
                {888,		25,			30},
                {999,		5,			20},
                {0,			0,			0}
            };

        static int[,] MW72 =
            {
                {999,		15,			0},
                {888,		30,			-30},
                {999,		0,			30},
                {888,		-30,		-30},
                {999,		-5,			15},
                {888,		40,			0},
                {999,		-5,			-25},
                {888,		-30,		-30},
                {999,		30,			0},
                {888,		-30,		30},
                {999,		-5,			-15},
                {888,		40,			0},
                {999,		10,			55},
                {0,			0,			0}
            };

        /// <summary>
        /// DaXue, code 73: three stars, one centred near (32.5,-12.5) and two below it near
        /// (62.5,-55) and (17.5,-55).
        /// </summary>
        static int[,] MW73 =
            {
                {999,		20,			0},
                {888,		25,			-25},
                {999,		0,			25},
                {888,		-25,		-25},
                {999,		-5,			13},
                {888,		35,			0},
                {999,		25,			-28},
                {888,		-25,		-30},
                {999,		0,			30},
                {888,		25,			-30},
                {999,		0,			15},
                {888,		-25,		0},
                {999,		-20,		0},
                {888,		-25,		0},
                {999,		0,			15},
                {888,		25,			-30},
                {999,		0,			30},
                {888,		-25,		-30},
                {999,		70,			70},
                {0,			0,			0}
            };

        static int[,] MW74 =
            {
                {999,		20,			0},
                {888,		25,			-20},
                {999,		0,			20},
                {888,		-25,		-20},
                {999,		-5,			10},
                {888,		35,			0},
                {999,		0,			-25},
                {888,		-35,		0},
                {999,		5,			10},
                {888,		25,			-20},
                {999,		0,			20},
                {888,		-25,		-20},
                {999,		0,			-5},
                {888,		25,			-20},
                {999,		0,			20},
                {888,		-25,		-20},
                {999,		-5,			10},
                {888,		35,			0},
                {999,		10,			60},
                {0,			0,			0}
            };

        /// <summary>
        /// BaoXue, code 75: four stars in a diamond, centred near (37.5,-10), (60,-35), (15,-35)
        /// and (37.5,-60).
        /// </summary>
        static int[,] MW75 =
            {
                {999,		25,			0},
                {888,		25,			-20},
                {999,		0,			20},
                {888,		-25,		-20},
                {999,		-5,			10},
                {888,		35,			0},
                {999,		15,			-15},
                {888,		-20,		-20},
                {999,		0,			20},
                {888,		20,			-20},
                {999,		5,			10},
                {888,		-30,		0},
                {999,		-15,		0},
                {888,		-30,		0},
                {999,		5,			10},
                {888,		20,			-20},
                {999,		-20,		0},
                {888,		20,			20},
                {999,		0,			-25},
                {888,		25,			-20},
                {999,		0,			20},
                {888,		-25,		-20},
                {999,		-5,			10},
                {888,		35,			0},
                {999,		20,			60},
                {0,			0,			0}
            };

        static int[,] MW76 =
            {
                {999,		15,			-25},
                {888,		-15,		-10},
                {888,		15,			-10},
                {999,		30,			0},
                {888,		15,			10},
                {888,		-15,		10},
                {999,		15,			-10},
                {888,		-60,		0},
                {999,		60,			35},
                {0,			0,			0}
            };

        static int[,] MW77 =
            {
                {999,		30,			-5},
                {888,		-30,		-55},
                {888,		60,			0},
                {888,		-30,		55},
                {999,		-30,		-30},
                {888,		60,			0},
                {999,		0,			35},
                {0,			0,			0}
            };

        static int[,] MW78 =
            {
                {999,		30,			-30},
                {888,		-15,		-5},
                {888,		15,			-5},
                {999,		50,			0},
                {888,		15,			5},
                {888,		-15,		5},
                {999,		15,			-5},
                {888,		-80,		0},
                {999,		20,			25},
                {888,		40,			-50},
                {999,		0,			50},
                {888,		-40,		-50},
                {999,		55,			65},
                {0,			0,			0}
            };

        static int[,] MW79 =
            {
                {999,		30,			-5},
                {888,		-30,		-55},
                {888,		60,			0},
                {888,		-30,		55},
                {999,		0,			-35},
                {777,		6,			0},
                {999,		30,			40},
                {0,			0,			0}
            };

        /// <summary>
        /// ZhenYu, code 80: a closed triangle with its base from (0,-20) to (60,-20) and its apex
        /// at (30,-70), plus a dot of screen radius 2.4 at (30,-5), above the base.
        /// </summary>
        static int[,] MW80 =
            {
                {999,		0,			-20},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		30,			15},
                {777,		6,			0},
                {999,		30,			5},
                {0,			0,			0}
            };

        static int[,] MW81 =
            {
                {999,		0,			-20},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		15,			-20},
                {888,		30,			0},
                {999,		-15,		35},
                {777,		6,			0},
                {999,		30,			5},
                {0,			0,			0}
            };

        static int[,] MW82 =
            {
                {999,		0,			-35},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		25,			40},
                {777,		4,			0},
                {999,		0,			-20},
                {777,		4,			0},
                {999,		30,			0},
                {0,			0,			0}
            };

        static int[,] MW83 =
            {
                {999,		0,			-35},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		10,			40},
                {888,		30,			-30},
                {999,		0,			30},
                {888,		-30,		-30},
                {999,		-5,			15},
                {888,		40,			0},
                {999,		-20,		20},
                {777,		3,			0},
                {999,		30,			-10},
                {0,			0,			0}
            };

        static int[,] MW84 =
            {
                {999,		0,			-30},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		15,			-20},
                {888,		30,			0},
                {999,		-30,		60},
                {888,		30,			-30},
                {999,		0,			30},
                {888,		-30,		-30},
                {999,		-5,			15},
                {888,		40,			0},
                {999,		-20,		20},
                {777,		3,			0},
                {999,		30,			-10},
                {0,			0,			0}
            };

        /// <summary>
        /// ZhenXue, code 85: a closed triangle from (0,-30) with its apex at (30,-80), topped by a
        /// three-stroke star centred near (25,-5).
        /// </summary>
        static int[,] MW85 =
            {
                {999,		0,			-30},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		10,			40},
                {888,		30,			-30},
                {999,		0,			30},
                {888,		-30,		-30},
                {999,		-5,			15},
                {888,		40,			0},
                {999,		10,			5},
                {0,			0,			0}
            };

        static int[,] MW86 =
            {
                {999,		0,			-30},
                {888,		30,			-50},
                {888,		30,			50},
                {888,		-60,		0},
                {999,		15,			-20},
                {888,		30,			0},
                {999,		-30,		60},
                {888,		30,			-30},
                {999,		0,			30},
                {888,		-30,		-30},
                {999,		-5,			15},
                {888,		40,			0},
                {999,		10,			5},
                {0,			0,			0}
            };

        /// <summary>
        /// BingBao, code 87: a small closed triangle with its apex at (30,5) and its base at y =
        /// -25, above a larger closed triangle with its base from (0,-35) to (60,-35) and its apex
        /// at (30,-75).
        /// </summary>
        static int[,] MW87 =
            {
                {999,		30,			5},
                {888,		-20,		-30},
                {888,		40,			0},
                {888,		-20,		30},
                {999,		-30,		-40},
                {888,		30,			-40},
                {888,		30,			40},
                {888,		-60,		0},
                {999,		60,			35},
                {0,			0,			0}
            };

        static int[,] MW88 =
            {
                {999,		30,			5},
                {888,		-20,		-30},
                {888,		40,			0},
                {888,		-20,		30},
                {999,		-30,		-40},
                {888,		30,			-40},
                {888,		30,			40},
                {888,		-60,		0},
                {999,		25,			-15},
                {888,		40,			0},
                {999,		15,			50},
                {0,			0,			0}
            };

        static int[,] MW89 =
            {
                {999,		30,			5},
                {888,		-20,		-30},
                {888,		40,			0},
                {888,		-20,		30},
                {888,		0,			-30},
                {999,		10,			0},
                {888,		0,			15},
                {999,		-20,		0},
                {888,		0,			-15},
                {999,		-20,		-10},
                {888,		30,			-40},
                {888,		30,			40},
                {888,		-60,		0},
                {999,		60,			35},
                {0,			0,			0}
            };

        static int[,] MW90 =
            {
                {999,		30,			5},
                {888,		-20,		-30},
                {888,		40,			0},
                {888,		-20,		30},
                {888,		0,			-30},
                {999,		10,			0},
                {888,		0,			15},
                {999,		-20,		0},
                {888,		0,			-15},
                {999,		-20,		-10},
                {888,		30,			-40},
                {888,		30,			40},
                {888,		-60,		0},
                {999,		15,			-15},
                {888,		40,			0},
                {999,		15,			50},
                {0,			0,			0}
            };

        static int[,] MW91 =
            {
                {888,		50,			0},
                {888,		0,			-70},
                {888,		-50,		0},
                {999,		5,			10},
                {888,		0,			45},
                {888,		30,			0},
                {888,		-15,		-20},
                {888,		15,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		3},
                {999,		40,			22},
                {777,		4,			0},
                {999,		5,			35},
                {0,			0,			0}
            };

        static int[,] MW92 =
            {
                {888,		50,			0},
                {888,		0,			-70},
                {888,		-50,		0},
                {999,		5,			10},
                {888,		0,			45},
                {888,		30,			0},
                {888,		-15,		-20},
                {888,		15,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		3},
                {999,		40,			7},
                {777,		4,			0},
                {999,		0,			30},
                {777,		4,			0},
                {999,		5,			20},
                {0,			0,			0}
            };

        static int[,] MW93 =
            {
                {888,		50,			0},
                {888,		0,			-70},
                {888,		-50,		0},
                {999,		5,			10},
                {888,		0,			45},
                {888,		30,			0},
                {888,		-15,		-20},
                {888,		15,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-13,		3},
                {999,		40,			22},
                {888,		30,			0},
                {999,		-5,			10},
                {888,		-20,		-20},
                {999,		20,			0},
                {888,		-20,		20},
                {999,		25,			25},
                {0,			0,			0}
            };

        static int[,] MW94 =
            {
                {888,		50,			0},
                {888,		0,			-70},
                {888,		-50,		0},
                {999,		5,			10},
                {888,		0,			45},
                {888,		30,			0},
                {888,		-15,		-20},
                {888,		15,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		3},
                {999,		35,			7},
                {888,		30,			0},
                {999,		-5,			10},
                {888,		-20,		-20},
                {999,		0,			20},
                {888,		20,			-20},
                {999,		5,			40},
                {888,		-30,		0},
                {999,		0,			-10},
                {888,		20,			20},
                {999,		0,			-20},
                {888,		-20,		20},
                {999,		30,			10},
                {0,			0,			0}
            };

        /// <summary>
        /// LeiBao, code 95: a stroke from (10,-70) up to (10,-20) and across to (50,-20), a zig-zag
        /// down through (30,-45) to (50,-70) with a short 10-unit tick, and a dot at (30,0).
        /// </summary>
        static int[,] MW95 =
            {
                {999,		10,			-70},
                {888,		0,			50},
                {888,		40,			0},
                {888,		-20,		-25},
                {888,		20,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		0},
                {999,		-10,		70},
                {777,		4,			0},
                {999,		30,			0},
                {0,			0,			0}
            };

        static int[,] MW96 =
            {
                {999,		10,			-75},
                {888,		0,			45},
                {888,		40,			0},
                {888,		-20,		-20},
                {888,		20,			-25},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		-10,		0},
                {999,		-30,		55},
                {888,		20,			25},
                {888,		20,			-25},
                {888,		-40,		0},
                {999,		50,			20},
                {0,			0,			0}
            };

        static int[,] MW97 =
            {
                {999,		10,			-75},
                {888,		0,			45},
                {888,		40,			0},
                {888,		-15,		-15},
                {888,		15,			-15},
                {888,		-20,		-20},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		10,			0},
                {999,		-10,		75},
                {777,		5,			0},
                {999,		30,			0},
                {0,			0,			0}
            };

        static int[,] MW98 =
            {
                {999,		40,			0},
                {888,		-5,			5},
                {888,		-10,		0},
                {888,		-5,			-5},
                {888,		0,			-5},
                {888,		20,			-10},
                {888,		0,			-5},
                {888,		-5,			-5},
                {888,		-10,		0},
                {888,		-5,			5},
                {999,		-20,		10},
                {888,		60,			0},
                {888,		-15,		5},
                {888,		15,			-5},
                {888,		-15,		-5},
                {999,		-35,		-60},
                {888,		0,			45},
                {888,		40,			0},
                {888,		-20,		-20},
                {888,		20,			-25},
                {888,		-10,		0},
                {888,		10,			0},
                {888,		0,			10},
                {999,		10,			65},
                {0,			0,			0}
            };

        static int[,] MW99 =
            {
                {999,		10,			-75},
                {888,		0,			45},
                {888,		40,			0},
                {888,		-15,		-15},
                {888,		15,			-15},
                {888,		-20,		-20},
                {888,		0,			10},
                {888,		0,			-10},
                {888,		10,			0},
                {999,		-10,		80},
                {888,		-20,		-20},
                {888,		40,			0},
                {888,		-20,		20},
                {999,		30,			-5},
                {0,			0,			0}
            };

        /// <summary>
        /// Three strokes meeting at (80,0): a horizontal from the anchor, plus two from (40,-30)
        /// and (40,30), forming an arrow that points right.
        /// </summary>
        static int[,] MW100 =
            {
                {888,		80,			0},
                {888,		-40,		-30},
                {999,		0,			60},
                {888,		40,			-30},
                {999,		40,			-20},
                {0,			0,			0}
            };
    }
}
