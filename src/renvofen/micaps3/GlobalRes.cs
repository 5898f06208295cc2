/*
 * Holds process-wide settings in static fields, plus two helpers with no shared state: a line
 * splitter that puts its field count in slot 0, and a parametric cubic spline. Spline3
 * parameterises by chord length and gets each node's second derivative from NaturalMoments or
 * PeriodicMoments. Both of those reduce to SolveTridiagonal, and Spline3 then samples every
 * segment with SegmentValue. The host program fills fields such as DeployModual and
 * currentGraphics before it opens a file.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
#endregion
namespace renvofen.micaps3
{
    /// <summary>
    /// 全局资源：语言、部署路径、交互按钮等进程内共享的设置，以及几个字符串和曲线工具。
    /// </summary>
    public static class GlobalRes
    {
        #region 全局设置
        /// <summary>
        /// 界面语言，"中文" 时用中文名称，其余一律按英文处理。
        /// </summary>
        public static string language = "中文";
        /// <summary>
        /// 为 true 时不弹出消息框（批处理或测试时使用）。
        /// </summary>
        public static bool noMessageBox;
        /// <summary>
        /// 模块 ID 到部署文件（如 cityfcsti.ini）路径的对照表。
        /// </summary>
        public static Dictionary<string, string> DeployModual = new Dictionary<string, string>();
        /// <summary>
        /// 图层属性所用的 ini 文件名，null 表示用缺省文件。
        /// </summary>
        public static string iniObjFilename;
        /// <summary>
        /// 已注册为交互图层的 layerId（int）。
        /// </summary>
        public static ArrayList MutualLayerId = new ArrayList();
        /// <summary>
        /// 所有注册过的交互按钮（SymbolButton）。
        /// </summary>
        public static ArrayList AllMutualButtons = new ArrayList();
        /// <summary>
        /// 基本字体大小调整：0 不变，1 放大，2 缩小。
        /// </summary>
        public static int changeBaseFontSize;
        public static bool IschangeBaseFontColor;
        public static bool changeBaseFont;
        public static float baseFont1Size;
        /// <summary>
        /// 是否支持分页面（独立视图卡）操作。
        /// </summary>
        public static bool IndividualViewCard;
        /// <summary>
        /// 当前的地图视图，保存修改后用它刷新。
        /// </summary>
        public static basic.GLViewWidget currentGraphics;
        #endregion

        #region 字符串拆分
        /// <summary>
        /// 按 sep 拆分一行，去掉空白字段（其余字段去掉首尾空白）。
        /// 返回数组的第 0 个元素是字段个数，其后依次是各字段，
        /// 如 "diamond 8 城市预报" 得 {"3","diamond","8","城市预报"}；line 为 null 时得 {"0"}。
        /// sep 为 null 或空串时按任意空白拆分。
        /// </summary>
        public static string[] ToStringArrayLYA(string line, string sep)
        {
            if (line == null)
                return new string[] { "0" };
            string[] parts;
            if (string.IsNullOrEmpty(sep))
                parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            else
                parts = line.Split(new string[] { sep }, StringSplitOptions.None);
            return CountAndFields(parts);
        }

        /// <summary>
        /// 同 ToStringArrayLYA，但以任意空白（空格、制表符等）为分隔符。
        /// </summary>
        public static string[] ToStringArray(string line)
        {
            return ToStringArrayLYA(line, null);
        }

        /// <summary>
        /// 去掉空字段，并把字段个数放在最前面。
        /// </summary>
        private static string[] CountAndFields(string[] parts)
        {
            List<string> fields = new List<string>(parts.Length + 1);
            // Slot 0 is reserved first and overwritten with the count once the loop has filtered
            // the fields; an empty line yields {"0"}.
            fields.Add("0");
            for (int i = 0; i < parts.Length; i++)
            {
                string s = parts[i].Trim();
                if (s.Length > 0)
                    fields.Add(s);
            }
            fields[0] = (fields.Count - 1).ToString();
            return fields.ToArray();
        }
        #endregion

        #region 三次样条曲线拟合
        /// <summary>
        /// 过 points[start..end] 的参数三次样条（以弦长为参数）。
        /// 末点与首点重合时为闭合（周期）样条，首尾处切线连续；否则为自然样条。
        /// 每段（点 i 到 i+1）在 t = 0, 1/k, ..., (k-1)/k 处取 k 个点，最后再加上末点，
        /// 曲线严格经过每个输入点。返回拟合点，count 为其个数。
        /// </summary>
        /// <param name="n">points 中点的个数</param>
        /// <param name="points">型值点</param>
        /// <param name="start">起始点下标</param>
        /// <param name="end">终止点下标（含）</param>
        /// <param name="k">每段的插值点数</param>
        /// <param name="count">返回拟合点个数</param>
        public static PointF[] Spline3(int n, PointF[] points, int start, int end, int k, ref int count)
        {
            count = 0;
            if (points == null)
                return new PointF[0];
            // Out-of-range arguments are clamped, not rejected. n falls back to the array length
            // and end to n - 1, so an end of 100 on 6 points becomes 5.
            if (n > points.Length || n <= 0)
                n = points.Length;
            if (start < 0)
                start = 0;
            if (end > n - 1)
                end = n - 1;
            if (end < start)
                return new PointF[0];
            if (k < 1)
                k = 1;

            PointF[] result;
            if (end == start)
            {
                result = new PointF[] { points[start] };
                count = 1;
                return result;
            }

            // Closing needs at least three points whose first and last agree within 1e-5, so a
            // two-point pair is never treated as a loop.
            bool closed = end - start >= 2 && SamePoint(points[start], points[end]);
            // m 为节点数（闭合时不含重复的末点），seg 为段数
            int m = closed ? end - start : end - start + 1;
            // Example: five points with the last equal to the first give m = 4 and seg = 4, the
            // fourth segment running from node 3 back to node 0. Four open points give m = 4 and
            // seg = 3.
            int seg = closed ? m : m - 1;
            double[] x = new double[m];
            double[] y = new double[m];
            for (int i = 0; i < m; i++)
            {
                x[i] = points[start + i].X;
                y[i] = points[start + i].Y;
            }

            // 弦长参数，重合的相邻点给一个很小的长度以免除零
            double[] h = new double[seg];
            for (int i = 0; i < seg; i++)
            {
                int j = (i + 1) % m;
                double dx = x[j] - x[i], dy = y[j] - y[i];
                h[i] = Math.Sqrt(dx * dx + dy * dy);
                if (h[i] < 1e-6)
                    h[i] = 1e-6;
            }

            // 各节点的二阶导数
            double[] mx, my;
            // Three points with equal ends leave m = 2 even though closed, so they take the
            // straight-line branch and come out as two straight pieces, out and back.
            if (closed && m >= 3)
            {
                mx = PeriodicMoments(x, h);
                my = PeriodicMoments(y, h);
            }
            else if (!closed && m >= 3)
            {
                mx = NaturalMoments(x, h);
                my = NaturalMoments(y, h);
            }
            else
            {
                // 两个节点：直线
                mx = new double[m];
                my = new double[m];
            }

            // Example: seg = 3 and k = 10 give 31 points, ten per segment plus the final point.
            count = seg * k + 1;
            result = new PointF[count];
            int p = 0;
            for (int i = 0; i < seg; i++)
            {
                int j = (i + 1) % m;
                result[p++] = points[start + i];      // t = 0 处直接取型值点，保证严格通过
                for (int s = 1; s < k; s++)
                {
                    // t runs in chord-length units from 0 up to h[i], the parameter SegmentValue
                    // expects.
                    double t = h[i] * s / k;
                    result[p].X = (float)SegmentValue(x[i], x[j], mx[i], mx[j], h[i], t);
                    result[p].Y = (float)SegmentValue(y[i], y[j], my[i], my[j], h[i], t);
                    p++;
                }
            }
            // The final point is copied from the input; for a closed curve it equals the first, so
            // the output closes too.
            result[p] = points[end];
            return result;
        }

        private static bool SamePoint(PointF a, PointF b)
        {
            return Math.Abs(a.X - b.X) < 1e-5f && Math.Abs(a.Y - b.Y) < 1e-5f;
        }

        /// <summary>
        /// 段 [0, h] 上的三次样条值，y0、y1 为端点值，m0、m1 为端点二阶导数。
        /// </summary>
        private static double SegmentValue(double y0, double y1, double m0, double m1, double h, double t)
        {
            // u is the distance left to the segment end. At t = 0 the value reduces to y0 and at t
            // = h to y1, so neighbouring pieces meet exactly at their nodes.
            double u = h - t;
            return m0 * u * u * u / (6 * h) + m1 * t * t * t / (6 * h)
                + (y0 - m0 * h * h / 6) * u / h
                + (y1 - m1 * h * h / 6) * t / h;
        }

        /// <summary>
        /// 自然样条（两端二阶导数为 0）的节点二阶导数。v 有 h.Length + 1 个节点。
        /// </summary>
        private static double[] NaturalMoments(double[] v, double[] h)
        {
            int m = v.Length;
            double[] M = new double[m];
            // M[0] and M[m-1] stay zero, the natural end condition, so only interior rows are
            // solved. Those zero ends are why the solver's unused a[0] and c[last] carry no terms.
            int size = m - 2;          // 内部节点 1..m-2
            double[] a = new double[size];
            double[] b = new double[size];
            double[] c = new double[size];
            double[] d = new double[size];
            for (int r = 0; r < size; r++)
            {
                int i = r + 1;
                a[r] = h[i - 1];
                b[r] = 2 * (h[i - 1] + h[i]);
                c[r] = h[i];
                // Example: values 0, 1, 0 with unit spacing give the single row 4·M1 = -12, so M1
                // = -3.
                d[r] = 6 * ((v[i + 1] - v[i]) / h[i] - (v[i] - v[i - 1]) / h[i - 1]);
            }
            double[] sol = SolveTridiagonal(a, b, c, d);
            for (int r = 0; r < size; r++)
                M[r + 1] = sol[r];
            return M;
        }

        /// <summary>
        /// 闭合（周期）样条的节点二阶导数。v 有 m 个节点，h 有 m 段（第 m-1 段回到节点 0），m 至少为 3。
        /// </summary>
        private static double[] PeriodicMoments(double[] v, double[] h)
        {
            int m = v.Length;
            double[] a = new double[m];
            double[] b = new double[m];
            double[] c = new double[m];
            double[] d = new double[m];
            for (int i = 0; i < m; i++)
            {
                int prev = (i + m - 1) % m;
                int next = (i + 1) % m;
                // Each row couples a node with its neighbours around the loop. Row 0 refers to
                // node m-1 and row m-1 to node 0, the two corner entries a plain tridiagonal solve
                // cannot hold.
                a[i] = h[prev];
                b[i] = 2 * (h[prev] + h[i]);
                c[i] = h[i];
                d[i] = 6 * ((v[next] - v[i]) / h[i] - (v[i] - v[prev]) / h[prev]);
            }
            // 循环三对角方程组：左下角为 c[m-1]，右上角为 a[0]，用 Sherman-Morrison 公式求解
            double alpha = c[m - 1];
            double beta = a[0];
            // gamma = -b[0] is nonzero because every h was kept at least 1e-6, so both divisions
            // by gamma are defined.
            double gamma = -b[0];
            double[] bb = (double[])b.Clone();
            bb[0] = b[0] - gamma;
            bb[m - 1] = b[m - 1] - alpha * beta / gamma;
            // Two ordinary solves on the adjusted diagonal, one for d and one for the corner
            // vector u, are combined below into the solution of the full cyclic system.
            double[] xs = SolveTridiagonal(a, bb, c, d);
            double[] u = new double[m];
            u[0] = gamma;
            u[m - 1] = alpha;
            double[] z = SolveTridiagonal(a, bb, c, u);
            double fact = (xs[0] + beta * xs[m - 1] / gamma) / (1 + z[0] + beta * z[m - 1] / gamma);
            for (int i = 0; i < m; i++)
                xs[i] -= fact * z[i];
            return xs;
        }

        /// <summary>
        /// 三对角方程组（追赶法）。a 为下对角（a[0] 不用），b 为主对角，c 为上对角（c[last] 不用）。
        /// </summary>
        private static double[] SolveTridiagonal(double[] a, double[] b, double[] c, double[] d)
        {
            int size = d.Length;
            double[] x = new double[size];
            if (size == 0)
                return x;
            double[] cp = new double[size];
            double[] dp = new double[size];
            // There is no pivoting. The moment methods build rows with b = 2(a + c), and the
            // periodic adjustment only enlarges the first and last diagonal, so den stays
            // positive.
            cp[0] = c[0] / b[0];
            dp[0] = d[0] / b[0];
            for (int i = 1; i < size; i++)
            {
                double den = b[i] - a[i] * cp[i - 1];
                cp[i] = c[i] / den;
                dp[i] = (d[i] - a[i] * dp[i - 1]) / den;
            }
            x[size - 1] = dp[size - 1];
            for (int i = size - 2; i >= 0; i--)
                x[i] = dp[i] - cp[i] * x[i + 1];
            return x;
        }
        #endregion
    }
}
