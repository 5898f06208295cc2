/*
 * Drives the city forecast layer the way a user edits it. Each test writes a fresh type-8 file
 * through Host, opens it as a layer, queues answers for the dialogs with Host.Answer, and then
 * clicks the layer with a tool name and a map pixel. The answers must be queued before the click,
 * because the dialog is shown and answered while that click runs. Results are checked by reading
 * the station rows back from disk, by recording what Draw asks the renderer for, or by counting
 * the message boxes Host closed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using renvofen.micaps3;
using renvofen.micaps3.cityfcstI;
using Xunit;

namespace CityfcstI.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Tool names passed to ProcessMouseEvent. Single opens the one-station dialog for the
        /// clicked station, and C12 collects outline vertices for the 12-hour area edit.
        /// </summary>
        const string Single = "RENVOFEN_MICAPS3_CITYFCSTI_Single";
        const string C12 = "RENVOFEN_MICAPS3_CITYFCSTI_C12";

        [Fact]
        public void SingleStationEditIsSavedWithABackup()
        {
            string path = Host.Write(Host.Type8());
            // Kept so it can be compared with the .bak copy the save is expected to leave.
            string original = File.ReadAllText(path);
            C_CityfcstI layer = Host.Open(path);
            bool shownAsOnMap = false;
            // The dialog must open showing the clicked station's values. The indexes checked are
            // what it shows for 54511's weather 1, direction 180, speed 2, temperature 10 and
            // 24-hour weather 7.
            Host.Answer<singlefcst>(f =>
            {
                shownAsOnMap = Host.Find<ComboBox>(f, "weather12").SelectedIndex == 2
                    && Host.Find<ComboBox>(f, "winddirection12").SelectedIndex == 5
                    && Host.Find<ComboBox>(f, "windspeed12").SelectedIndex == 3
                    && Host.Find<TextBox>(f, "temperature12").Text == "10"
                    && Host.Find<ComboBox>(f, "weather24").SelectedIndex == 8;
                // Weather index 10 is expected to be stored as code 9, and temperature24 takes the
                // decimal as typed.
                Host.Find<ComboBox>(f, "weather12").SelectedIndex = 10;
                Host.Find<TextBox>(f, "temperature24").Text = "-3.5";
                Host.Press(f);
            });
            // Pixel(116, 40) is station 54511's own position.
            Host.Click(layer, Single, Host.Pixel(116, 40));

            Assert.True(shownAsOnMap);
            // Saving pads each row: latitude to three integer digits with two decimals, and height
            // to four digits. Only the two edited fields change; 54527 on the next line is
            // rewritten with the same padding but keeps its values.
            Assert.Equal("54511 116.00 040.00 0030 9 180 2 10 -3.5 7 90 3".Split(' '), Host.Row(path, "54511"));
            Assert.Equal("54527 117.00 040.00 0030 7 90 3 10 4 8 45 1".Split(' '), Host.Row(path, "54527"));
            Assert.Equal(original, File.ReadAllText(path + ".bak"));
        }

        [Fact]
        public void SingleStationCancelOrAMissWritesNothing()
        {
            string path = Host.Write(Host.Type8());
            string original = File.ReadAllText(path);
            C_CityfcstI layer = Host.Open(path);
            // Cancelling is expected to raise exactly one message box, which Host's Idle handler
            // closes and counts.
            int messages = Host.MessagesShown;
            Host.Answer<singlefcst>(f =>
            {
                Host.Find<ComboBox>(f, "weather12").SelectedIndex = 10;
                Host.Press(f, "buttonCancel");
            });
            Host.Click(layer, Single, Host.Pixel(116, 40));
            Assert.Equal(messages + 1, Host.MessagesShown);

            bool opened = false;
            // (113, 37) lies more than two degrees from every station, so no dialog may open. The
            // handler is removed by hand because it never fires and would otherwise answer a
            // dialog in a later test.
            EventHandler watch = Host.Answer<singlefcst>(f => { opened = true; Host.Press(f, "buttonCancel"); });
            Host.Click(layer, Single, Host.Pixel(113, 37));
            Application.Idle -= watch;
            Assert.False(opened);
            // Neither a cancel nor a miss may touch the file or leave a backup.
            Assert.Equal(original, File.ReadAllText(path));
            Assert.False(File.Exists(path + ".bak"));
        }

        [Fact]
        public void AreaEditChangesTheStationsInsideTheOutline()
        {
            string path = Host.Write(Host.Type8());
            C_CityfcstI layer = Host.Open(path);
            string title = null;
            // The area dialog is expected to carry the 12-hour title. It sets weather and wind
            // direction and adds +2 to the temperature of every station inside the outline.
            Host.Answer<C_CityfcstL>(f =>
            {
                title = Host.Find<Label>(f, "fcst12or24").Text;
                Host.Find<ComboBox>(f, "weather").SelectedIndex = 8;
                Host.Find<ComboBox>(f, "winddirection").SelectedIndex = 3;
                Host.Find<NumericUpDown>(f, "adjustTemperature").Value = 2;
                Host.Press(f);
            });
            // Four vertices 0.3 degrees beyond 54511 and 54527, which leaves 54406 at latitude 39
            // outside.
            foreach (PointF v in new[] { new PointF(115.7f, 40.3f), new PointF(117.3f, 40.3f), new PointF(117.3f, 39.7f), new PointF(115.7f, 39.7f) })
                Host.Click(layer, C12, Host.Pixel(v.X, v.Y));
            // While the outline is still open, four vertices are expected to give eleven red line
            // calls.
            var vertices = new RecordingGraphics();
            layer.Draw(vertices);
            Assert.Equal(2 + 3 * 3, vertices.Of("line").Count(c => c.Item3.ToArgb() == Color.Red.ToArgb()));
            // Button 2 ends the outline and opens the dialog queued above.
            Host.Click(layer, C12, Host.Pixel(116.5f, 41), 2);

            Assert.Equal("12小时城市预报", title);
            // Weather index 8 gives code 7, direction index 3 gives 90, and the temperature
            // becomes 10 + 2 = 12. Speed and the 24-hour fields stay.
            Assert.Equal("54511 116.00 040.00 0030 7 90 2 12 5 7 90 3".Split(' '), Host.Row(path, "54511"));
            // 54527 already had weather 7 and direction 90, so only its temperature moves to 12.
            Assert.Equal("54527 117.00 040.00 0030 7 90 3 12 4 8 45 1".Split(' '), Host.Row(path, "54527"));
            // 54406 lies outside the outline and keeps its values, only repadded.
            Assert.Equal("54406 116.00 039.00 0030 2 0 1 10 6 0 270 2".Split(' '), Host.Row(path, "54406"));
            var g = new RecordingGraphics();
            layer.Draw(g);
            // Once closed, the outline is drawn with more red line calls than the eight bound.
            // Stations inside are filled brown and those outside are not.
            Assert.True(g.Of("line").Count(c => c.Item3.ToArgb() == Color.Red.ToArgb()) > 8);
            Assert.Equal(Color.Brown, g.Of("station").Single(c => Host.Near(c.Item4, Host.Pixel(116, 40))).Item3);
            Assert.NotEqual(Color.Brown, g.Of("station").Single(c => Host.Near(c.Item4, Host.Pixel(116, 39))).Item3);
        }

        [Fact]
        public void AreaWith24HourToolEditsThe24HourFieldsAndTooFewVerticesAreDropped()
        {
            string path = Host.Write(Host.Type8());
            C_CityfcstI layer = Host.Open(path);
            bool opened = false;
            // Two vertex clicks plus the closing click are too few for an outline. No dialog may
            // open, and the vertex pool is expected to be empty afterwards.
            EventHandler watch = Host.Answer<C_CityfcstL>(f => { opened = true; Host.Press(f, "buttonCancel"); });
            Host.Click(layer, C12, Host.Pixel(115.7f, 40.3f));
            Host.Click(layer, C12, Host.Pixel(117.3f, 40.3f));
            Host.Click(layer, C12, Host.Pixel(116, 39), 2);
            Application.Idle -= watch;
            Assert.False(opened);
            Assert.Equal(0, C_CityfcstI.MousePool.count);

            string title = null;
            Host.Answer<C_CityfcstL>(f =>
            {
                title = Host.Find<Label>(f, "fcst12or24").Text;
                Host.Find<ComboBox>(f, "windspeed").SelectedIndex = 6;
                // A direction picked and taken back to the first entry leaves the direction unchanged.
                Host.Find<ComboBox>(f, "winddirection").SelectedIndex = 2;
                Host.Find<ComboBox>(f, "winddirection").SelectedIndex = 0;
                // The second temperature tab sets a value outright instead of adding a shift.
                Host.Find<TabControl>(f, "tabtemperature").SelectedIndex = 1;
                Host.Find<TextBox>(f, "defineTemperature").Text = "-8";
                Host.Press(f);
            });
            const string C24 = "RENVOFEN_MICAPS3_CITYFCSTI_C24";
            // A square 0.2 degrees around 54406 only, drawn with the 24-hour tool.
            foreach (PointF v in new[] { new PointF(115.8f, 39.2f), new PointF(116.2f, 39.2f), new PointF(116.2f, 38.8f), new PointF(115.8f, 38.8f) })
                Host.Click(layer, C24, Host.Pixel(v.X, v.Y));
            Host.Click(layer, C24, Host.Pixel(116, 39), 2);

            Assert.Equal("24小时城市预报", title);
            // Only 54406's 24-hour fields change: temperature -8 and speed index 6 stored as 5.
            // Its direction stays 270 and its 12-hour values stay.
            Assert.Equal("54406 116.00 039.00 0030 2 0 1 10 -8 0 270 5".Split(' '), Host.Row(path, "54406"));
            // A station outside the square keeps every value.
            Assert.Equal("54511 116.00 040.00 0030 1 180 2 10 5 7 90 3".Split(' '), Host.Row(path, "54511"));
        }

        [Fact]
        public void SplineClosesThroughEveryVertex()
        {
            PointF[] square = { new PointF(0, 0), new PointF(30, 0), new PointF(30, 30), new PointF(0, 30), new PointF(0, 0) };
            int count = 0;
            // For the closed four-sided square the curve is expected to have thirteen points.
            // Every corner must appear, the curve must end where it starts, and no point may swing
            // more than 10 units outside the 0..30 square.
            PointF[] curve = GlobalRes.Spline3(5, square, 0, 4, 3, ref count);

            Assert.Equal(13, count);
            foreach (PointF v in square)
                Assert.Contains(curve.Take(count), c => Math.Abs(c.X - v.X) < 0.01 && Math.Abs(c.Y - v.Y) < 0.01);
            Assert.Equal(curve[0], curve[count - 1]);
            Assert.All(curve.Take(count), c => Assert.True(c.X > -10 && c.X < 40 && c.Y > -10 && c.Y < 40));
        }

        [Fact]
        public void ClickToolsSetWeatherWindAndTemperatureUnderTheClick()
        {
            string path = Host.Write(Host.Type8());
            C_CityfcstI layer = Host.Open(path);
            // Each tool acts on what lies at its offset from station 54511's pixel.
            Point s = Host.Pixel(116, 40);
            Host.Click(layer, "RENVOFEN_MICAPS3_CITYFCSTI_9", new Point(s.X + 2, s.Y + 17));
            Host.Click(layer, "RENVOFEN_MICAPS3_CITYFCSTI_18", new Point(s.X + 2, s.Y - 11));
            Host.Click(layer, "RENVOFEN_MICAPS3_CITYFCSTI_5-6", new Point(s.X - 4, s.Y + 8));
            Host.Click(layer, "RENVOFEN_MICAPS3_CITYFCSTI_9-10", new Point(s.X + 15, s.Y - 12));
            int shown = 0;
            Host.Answer<FormChange>(f =>
            {
                shown = (int)Host.Find<NumericUpDown>(f, "temperature").Value;
                Host.Find<NumericUpDown>(f, "temperature").Value = 21;
                Host.Press(f);
            });
            Host.Click(layer, "RENVOFEN_MICAPS3_CITYFCSTI_NUMBER", new Point(s.X - 6, s.Y + 6));
            // The number dialog is expected to open with the current 12-hour temperature, 10.
            Assert.Equal(10, shown);

            layer.saveFile(path);
            // Expected changes: 12-hour weather 1→9 from the tool 9 click, 24-hour weather 7→18
            // from tool 18, 12-hour speed 2→3 from tool 5-6, 24-hour speed 3→7 from tool 9-10, and
            // 12-hour temperature 10→21 from the number dialog.
            Assert.Equal("54511 116.00 040.00 0030 9 180 3 21 5 18 90 7".Split(' '), Host.Row(path, "54511"));
            Assert.Equal("54527 117.00 040.00 0030 7 90 3 10 4 8 45 1".Split(' '), Host.Row(path, "54527"));
        }

        [Fact]
        public void MissingSaveFolderIsCreatedOnlyWhenTheNoteIsConfirmed()
        {
            // Runs twice on fresh files, once cancelling the note dialog and once confirming it.
            foreach (bool confirm in new[] { false, true })
            {
                C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
                // The folder named new does not exist yet, and the save target points into it.
                string target = Path.Combine(Host.NewDir(), "new", "26121408.024");
                ((C_cityfcstI_Property)layer.GetPropertyInstance()).baocunwenjian = target;
                Host.Answer<singlefcst>(f =>
                {
                    Host.Find<ComboBox>(f, "windspeed12").SelectedIndex = 1;
                    Host.Press(f);
                });
                // The note dialog is expected to follow the edit dialog because the target folder
                // is missing, so both answers are queued before the click.
                Host.Answer<note>(f => Host.Press(f, confirm ? "buttonOK" : "buttonCancel"));
                // (117, 39) is station 54412.
                Host.Click(layer, Single, Host.Pixel(117, 39));

                // Cancelling must leave neither folder nor file. Confirming creates both, and the
                // row carries speed index 1 stored as 0.
                Assert.Equal(confirm, File.Exists(target));
                Assert.Equal(confirm, Directory.Exists(Path.GetDirectoryName(target)));
                if (confirm)
                    Assert.Equal("54412 117.00 039.00 0030 8 270 0 10 3 1 180 2".Split(' '), Host.Row(target, "54412"));
            }
        }
    }
}
