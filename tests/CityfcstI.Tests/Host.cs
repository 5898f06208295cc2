/*
 * Test harness shared by the city forecast tests. A static constructor sets up one main view for
 * the whole run, and helpers write type-8 files, open them as layers through the add-in's display
 * binding, and convert lon/lat to view pixels. Other helpers send mouse clicks and find controls
 * in dialogs. Because the view and the global settings are static and shared, the assembly
 * attribute turns off parallel test runs. RecordingGraphics stands in for the renderer: it lists
 * each drawing call with its kind, text, colour and position, which tests query with Of.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Micaps.AddIn.MainView;
using Micaps.AddIn.MainView.Models;
using Micaps.Base;
using renvofen.micaps3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CityfcstI.Tests
{
    /// <summary>
    /// Does the host's part as the start does: deploys the add-in folder, makes a main view the
    /// active view, finds the display binding by reflection and opens files as layers. Dialogs are
    /// answered from Application.Idle, as a user would answer them.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// The second line holds year, month, day, hour, validity and {0} for the station count,
        /// which Type8 fills with the number of rows.
        /// </summary>
        public const string Header = "diamond 8 城市预报\n26 12 14 08 24 {0}\n";
        // Six stations within two degrees of each other, 20 to 60 pixels apart on the map.
        public static readonly string[] Stations =
        {
            "54511 116.00 40.00 30 1 180 2 10 5 7 90 3",
            "54527 117.00 40.00 30 7 90 3 10 4 8 45 1",
            "54406 116.00 39.00 30 2 0 1 10 6 0 270 2",
            "54412 117.00 39.00 30 8 270 4 10 3 1 180 2",
            "54416 116.50 39.50 30 9 45 2 10 6 2 0 1",
            "54513 115.50 39.50 30 0 135 1 10 5 0 270 1",
        };
        /// <summary>
        /// One view serves every test; Open removes the previous layer from it.
        /// </summary>
        public static readonly MainView View;
        /// <summary>
        /// Counts the message boxes the Idle handler has closed. Tests read it before and after an
        /// action.
        /// </summary>
        public static int MessagesShown;

        static Host()
        {
            GlobalRes.noMessageBox = true;
            // Points the add-in's key at the folder deployed under the test output, where the
            // layer later looks for its ini file.
            GlobalRes.DeployModual["RENVOFEN_MICAPS3_CITYFCSTI"] =
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "cityfcstI");
            View = new MainView(new string[0]);
            Micaps.Base.Gui.WorkspaceSingleton.Workspace.ActiveViewContent = View;
            GlobalRes.currentGraphics = View.Map.ViewWidget;
            // Closes any visible message box by clicking its OK or Yes button, or by closing the
            // form when it has neither. The ToList copy lets forms close during the loop.
            Application.Idle += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name.Contains("MessageBox") && f.Visible)
                    {
                        MessagesShown++;
                        Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK" || b.Text == "Yes");
                        if (ok != null) ok.PerformClick(); else f.Close();
                    }
            };
        }

        public static string NewDir()
        {
            // A fresh folder per call, so every file, its .bak copy and any created subfolder
            // start absent.
            string dir = Path.Combine(Path.GetTempPath(), "cityfcst-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes a forecast file in this machine's default encoding, as a user here makes one.</summary>
        public static string Write(string text, string name = "26121408.024")
        {
            string path = Path.Combine(NewDir(), name);
            File.WriteAllText(path, text);
            return path;
        }

        public static string Type8(params string[] rows)
        {
            // With no rows the six default stations are used. The header count always equals the
            // number of rows, so a file with one row reads count 1.
            if (rows.Length == 0) rows = Stations;
            return string.Format(Header, rows.Length) + string.Join("\n", rows) + "\n";
        }

        public static ILayerDisplayBinding Binding()
        {
            // Single throws unless exactly one concrete binding type exists in the add-in
            // assembly. Passing true to CreateInstance lets a non-public constructor be used.
            Type type = typeof(C_CityfcstI).Assembly.GetTypes()
                .Single(t => !t.IsAbstract && typeof(ILayerDisplayBinding).IsAssignableFrom(t));
            return (ILayerDisplayBinding)Activator.CreateInstance(type, true);
        }

        /// <summary>Opens the file through the binding, adds the layer to the view and draws it.</summary>
        public static C_CityfcstI Open(string path)
        {
            ILayerDisplayBinding binding = Binding();
            Assert.True(binding.CanCreateForFile(path));
            var layer = (MicapsInteractiveLayerWrapper)binding.CreateLayerForFile(new OpenedFile(path));
            // Layers from earlier tests are removed from the shared view. ToList copies the list
            // first because Remove changes it.
            foreach (C_CityfcstI old in View.Map.GraphicsData.Charts.Cast<object>().OfType<C_CityfcstI>().ToList())
                View.Map.GraphicsData.Charts.Remove(old);
            View.AddLayer(layer);
            // Draws once so the new layer has been painted before the test acts on it.
            View.Map.ViewWidget.RefreshPainter();
            return (C_CityfcstI)layer.Chart;
        }

        public static Point Pixel(float lon, float lat)
        {
            float x = 0, y = 0;
            View.Map.MemTY(lon, lat, ref x, ref y);
            // Rounds to the nearest whole pixel; Near's tolerance absorbs that rounding.
            return new Point((int)Math.Round(x), (int)Math.Round(y));
        }

        public static bool Near(PointF a, Point b)
        {
            // Both axes must differ by strictly less than 2 pixels.
            return Math.Abs(a.X - b.X) < 2 && Math.Abs(a.Y - b.Y) < 2;
        }

        public static void Click(C_CityfcstI layer, string tool, Point p, int button = 0)
        {
            // The same button and point are sent twice, with the second argument 0 and then 1.
            layer.ProcessMouseEvent(button, 0, 0, p.X, p.Y, tool);
            layer.ProcessMouseEvent(button, 1, 0, p.X, p.Y, tool);
        }

        /// <summary>Answers the next dialog of type T once it is shown.</summary>
        public static EventHandler Answer<T>(Action<T> answer) where T : Form
        {
            EventHandler handler = null;
            handler = delegate
            {
                // Only a visible form counts, so a dialog created but not yet shown is skipped
                // until a later idle pass.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Unsubscribed before answering, so the handler answers at most one dialog even if
                // answering lets idle events run again.
                Application.Idle -= handler;
                answer(form);
            };
            Application.Idle += handler;
            // Returned so a test can unsubscribe it when the dialog is expected never to appear.
            return handler;
        }

        public static TControl Find<TControl>(Form form, string name) where TControl : Control
        {
            // Searches nested containers too; Single throws when the name is missing or used
            // twice.
            return (TControl)form.Controls.Find(name, true).Single();
        }

        public static void Press(Form form, string button = "buttonOK")
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The station rows of a type-8 file, split into fields.</summary>
        public static string[][] Rows(string path)
        {
            // Reads as GB2312, skips the two header lines, drops blank lines and splits on runs of
            // spaces. Padded fields then compare as plain strings.
            return File.ReadAllLines(path, Encoding.GetEncoding("GB2312")).Skip(2)
                .Where(l => l.Trim() != "")
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        public static string[] Row(string path, string id)
        {
            // Single throws when the station id is missing or appears twice.
            return Rows(path).Single(r => r[0] == id);
        }
    }

    /// <summary>A renderer that records what the layer asks it to draw.</summary>
    public class RecordingGraphics : GLGraphics
    {
        /// <summary>
        /// Each entry holds the kind, the text (number text, wind speed or symbol code), the
        /// colour, and the position of the first point.
        /// </summary>
        public readonly List<Tuple<string, string, Color, PointF>> Calls = new List<Tuple<string, string, Color, PointF>>();

        /// <summary>
        /// An 800 by 600 bitmap backs the base renderer.
        /// </summary>
        public RecordingGraphics() : base(new Bitmap(800, 600)) { }

        void Add(string what, string text, Color color, float x, float y)
        {
            Calls.Add(Tuple.Create(what, text, color, new PointF(x, y)));
        }

        public IEnumerable<Tuple<string, string, Color, PointF>> Of(string what)
        {
            return Calls.Where(c => c.Item1 == what);
        }

        /// <summary>
        /// The overrides do not call the base methods, so nothing is painted; calls are only
        /// recorded.
        /// </summary>
        public override void ShowNumber(string text, float x, float y, float scaleX, float scaleY, Color color, Color color2, int width)
        {
            Add("number", text, color, x, y);
        }

        public override void ShowCircularity(float x, float y, float radiusX, float radiusY, Color lineColor, Color fillColor, int width)
        {
            // Stations are recorded with their fill colour, which the reliability and edit tests
            // check.
            Add("station", null, fillColor, x, y);
        }

        public override void ShowWind(float speed, float x, float y, float scaleX, float scaleY, Color color, float angle, bool northernHemisphere)
        {
            Add("wind", speed.ToString(), color, x, y);
        }

        public override void DrawWeather(float x, float y, int code, float size, Color color, int width)
        {
            Add("weather", code.ToString(), color, x, y);
        }

        public override void DrawWeatherPre(float x, float y, int code, float size, Color color, int width)
        {
            Add("weatherPre", code.ToString(), color, x, y);
        }

        public override void DrawCloudAmount(float x, float y, int amount, float size, Color color, int width)
        {
            Add("cloud", amount.ToString(), color, x, y);
        }

        public override void DrawEllipse(Color color, float x, float y, float width, float height)
        {
            Add("ellipse", null, color, x, y);
        }

        public override void FillEllipse(basic.OPENGL.Entities.Brushs brush, float x, float y, float width, float height)
        {
            Add("ellipse", null, brush.Color, x, y);
        }

        public override void DrawLines(Color color, PointF[] points)
        {
            // Only the first point is kept, so tests count line calls, not segments.
            Add("line", null, color, points[0].X, points[0].Y);
        }

        public override void DrawLine(Color color, PointF p1, PointF p2, float width, basic.OPENGL.LineType lineType)
        {
            Add("line", null, color, p1.X, p1.Y);
        }

        public override void DrawLine(Color color, float x1, float y1, float x2, float y2, float width)
        {
            Add("line", null, color, x1, y1);
        }
    }
}
