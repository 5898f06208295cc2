/*
 * Exercises the layer's symbol placement, cutting, saving, file-name timing, undo events and
 * button registration. Most tests open the layer from a type-8 file that Host writes. They drive
 * it with Host.Click, passing an interactive button ID and a map point, and then read back what
 * Draw emits through a RecordingGraphics or what the view's bitmap shows. Host.View and
 * GlobalRes.AllMutualButtons are static, so every test in the run shares them. This is why the
 * button count can only be checked as a total that stays the same however many layers are built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Micaps.Core.ES;
using renvofen.micaps3;
using Xunit;

namespace CityfcstI.Tests
{
    public class SymbolsSaveAndTimeTests
    {
        /// <summary>
        /// Button ID that every Host.Click in the cut test uses to select the cut tool.
        /// </summary>
        const string Cut = "RENVOFEN_MICAPS3_MAIN_CUT";

        /// <summary>
        /// Draws the layer into a fresh recorder and counts the line and ellipse calls in the given
        /// colour whose point lies under 40 px from p on both axes, a 79 by 79 box. With p at
        /// (300,300), a call at (339,261) counts and one at (340,300) does not.
        /// </summary>
        static int MarksNear(C_CityfcstI layer, Point p, Color color)
        {
            var g = new RecordingGraphics();
            layer.Draw(g);
            // Colours are compared by ToArgb because Color equality also compares how the colour
            // was named, so a drawn FromArgb red would not equal Color.Red.
            return g.Calls.Count(c => (c.Item1 == "line" || c.Item1 == "ellipse") && c.Item3.ToArgb() == color.ToArgb()
                && Math.Abs(c.Item4.X - p.X) < 40 && Math.Abs(c.Item4.Y - p.Y) < 40);
        }

        [Fact]
        public void AreaForecastSymbolsArePlacedWhereClickedAndStay()
        {
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
            var rain = new Point(300, 300);
            var typhoon = new Point(200, 450);
            // Each click places one symbol at its point. Only the typhoon is then checked for an
            // exact number of red marks, three, after its second click with the extra argument 2.
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu", rain);
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng", typhoon);
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng", typhoon, 2);
            var shower = new Point(500, 300);
            var whirlwind = new Point(500, 450);
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_ZhenXue", shower);
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuanFeng", whirlwind);

            // Repaints the view so that its bitmap holds the placed symbols before pixels are
            // read.
            Host.View.Map.ViewWidget.RefreshPainter();
            Assert.True(MarksNear(layer, rain, Color.Red) > 0);
            Assert.Equal(3, MarksNear(layer, typhoon, Color.Red));
            Assert.True(MarksNear(layer, shower, Color.Red) > 0);
            Assert.True(MarksNear(layer, whirlwind, Color.Red) > 0);
            Bitmap shown = Host.View.Map.ViewWidget.GlGraphics.Bitmap;
            // Range(-10, 20) yields offsets -10 to 9, so this scans a 20 by 20 block around the
            // typhoon for a strongly red pixel. That proves the symbol reached the rendered bitmap
            // and not only the recorded calls.
            Assert.Contains(Enumerable.Range(-10, 20).SelectMany(dx => Enumerable.Range(-10, 20).Select(dy => shown.GetPixel(typhoon.X + dx, typhoon.Y + dy))),
                c => c.R > 200 && c.G < 80 && c.B < 80);
        }

        [Fact]
        public void CutRemovesTheSymbolHitOrAllOfThemOrNothing()
        {
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
            Point[] at = { new Point(300, 300), new Point(400, 400), new Point(200, 450) };
            foreach (Point p in at)
                Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_DaYu", p);
            Host.View.Map.ViewWidget.RefreshPainter();

            // The cut lands 5 px from the first symbol and removes that one only.
            Host.Click(layer, Cut, new Point(305, 305));
            Assert.Equal(new[] { false, true, true }, at.Select(p => MarksNear(layer, p, Color.Red) > 0));
            // Cuts on an empty spot, in both click forms, must leave every symbol in place.
            Host.Click(layer, Cut, new Point(100, 100));
            Host.Click(layer, Cut, new Point(100, 100), 2);
            Assert.Equal(new[] { false, true, true }, at.Select(p => MarksNear(layer, p, Color.Red) > 0));
            // The form with 2, landing on a symbol, removes all three, even the one at (200,450)
            // far from the click.
            Host.Click(layer, Cut, new Point(405, 405), 2);
            // Green is counted as well, so no mark of the removed symbols may be left in either
            // colour.
            Assert.Equal(new[] { false, false, false }, at.Select(p => MarksNear(layer, p, Color.Red) + MarksNear(layer, p, Color.Green) > 0));

            // A click in the middle of what is drawn for a symbol cuts it.
            var moderate = new Point(500, 350);
            Host.Click(layer, "RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu", moderate);
            var g = new RecordingGraphics();
            layer.Draw(g);
            // Every red call near the symbol is kept, whatever its kind. Their mean point is the
            // centre of what is drawn: calls at (500,350) and (520,350) give a cut at (510,350).
            var drawn = g.Calls.Where(c => c.Item3.ToArgb() == Color.Red.ToArgb()
                && Math.Abs(c.Item4.X - moderate.X) < 40 && Math.Abs(c.Item4.Y - moderate.Y) < 40).ToList();
            Host.Click(layer, Cut, new Point((int)drawn.Average(c => c.Item4.X), (int)drawn.Average(c => c.Item4.Y)));
            Assert.Equal(0, MarksNear(layer, moderate, Color.Red) + MarksNear(layer, moderate, Color.Green));
        }

        [Fact]
        public void SaveFileWritesNewAndExistingFilesAndReadsBack()
        {
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
            // The target does not exist yet, so saveFile must create it. Host.Rows is expected to
            // find six rows in the result.
            string missing = Path.Combine(Host.NewDir(), "26121408.024");
            layer.saveFile(missing);
            Assert.Equal(6, Host.Rows(missing).Length);

            // An existing file with unrelated content must be overwritten, not appended to.
            string first = Host.Write("old");
            layer.saveFile(first);
            // Files are written in GB2312, so they are read back with that encoding.
            string[] lines = File.ReadAllLines(first, System.Text.Encoding.GetEncoding("GB2312"));
            Assert.Equal("diamond  8 " + ((C_cityfcstI_Property)layer.GetPropertyInstance()).wenjianshuoming, lines[0]);
            // The second line is split on runs of spaces, so the check does not depend on how wide
            // the columns are.
            Assert.Equal(new[] { "26", "12", "14", "8", "24", "6" }, lines[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));

            string second = Host.Write("old");
            // Round trip: a saved file reopened and saved again must give the same rows.
            Host.Open(first).saveFile(second);
            Assert.Equal(Host.Rows(first).SelectMany(r => r), Host.Rows(second).SelectMany(r => r));
            Assert.Equal(6, Host.Rows(second).Length);

            string chosen = Path.Combine(Host.NewDir(), "26121408.024");
            // Fills the dialog's editable combo box, the file-name box, with the chosen path and
            // presses Save.
            Action<Form> saveAsChosen = f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = chosen;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            // Mono opens a plain file dialog in the folder it remembers from earlier runs, which may be gone;
            // a dialog opened in an existing folder first makes Mono remember that one instead.
            using (var dialog = new SaveFileDialog { InitialDirectory = Path.GetDirectoryName(chosen) })
            {
                // Host.Answer gives the handler to the next dialog that opens, so it must be set
                // up before ShowDialog blocks.
                Host.Answer(saveAsChosen);
                dialog.ShowDialog();
            }
            Host.Answer(saveAsChosen);
            // The string "null" makes saveFile ask for the path through a save dialog, and
            // saveAsChosen answers it.
            layer.saveFile("null");
            Assert.Equal(Host.Rows(first).SelectMany(r => r), Host.Rows(chosen).SelectMany(r => r));
        }

        [Fact]
        public void ForecastFileNamesGiveTheirTimes()
        {
            var layer = new C_CityfcstI();
            string dir = Host.NewDir();
            DateTime basetime;
            int minutes;
            // "26121408.024" reads as base time 2026-12-14 08:00 and a lead of 24 h, which is 1440
            // minutes. The valid time returned is their sum, 2026-12-15 08:00.
            Assert.Equal(new DateTime(2026, 12, 15, 8, 0, 0), layer.getDateTimeFromFilename(Path.Combine(dir, "26121408.024"), out basetime, out minutes));
            Assert.Equal(new DateTime(2026, 12, 14, 8, 0, 0), basetime);
            Assert.Equal(1440, minutes);
            // A name that does not parse gives DateTime(1, 1, 1), the same value as
            // DateTime.MinValue, with -1 minutes.
            Assert.Equal(new DateTime(1, 1, 1), layer.getDateTimeFromFilename(Path.Combine(dir, "readme.txt"), out basetime, out minutes));
            Assert.Equal(DateTime.MinValue, basetime);
            Assert.Equal(-1, minutes);
            // Month 13 and day 99 cannot form a date, so this name is rejected like any other
            // unparseable one.
            Assert.Equal(new DateTime(1, 1, 1), layer.getDateTimeFromFilename(Path.Combine(dir, "26139908.024"), out basetime, out minutes));
        }

        [Fact]
        public void ClosestFileIsChosenPastNamesThatDoNotParse()
        {
            var layer = new C_CityfcstI();
            string dir = Host.NewDir();
            // In order, the valid times are 12-14 20:00, 12-15 08:00, 12-15 08:00, 12-16 08:00 and
            // 12-17 00:00.
            foreach (string name in new[] { "26121408.012", "26121408.024", "26121420.012", "26121408.048", "26121500.048" })
                File.WriteAllText(Path.Combine(dir, name), "");
            string any = Path.Combine(dir, "26121408.012");
            double interval;

            // 07:00 is 60 minutes from both 12-15 08:00 files. The expected result is
            // 26121408.024, the one whose name sorts first, and the interval comes back in
            // minutes.
            Assert.Equal(Path.Combine(dir, "26121408.024"), layer.getFilenameByTimeInterval(any, 1, new DateTime(2026, 12, 15, 7, 0, 0), out interval));
            Assert.Equal(60, interval);
            // An exact match gives an interval of 0.
            Assert.Equal(Path.Combine(dir, "26121500.048"), layer.getFilenameByTimeInterval(any, 1, new DateTime(2026, 12, 17, 0, 0, 0), out interval));
            Assert.Equal(0, interval);

            // The copy that saving leaves sorts between 26121408.024 and the later files.
            File.WriteAllText(Path.Combine(dir, "26121408.024.bak"), "");
            // The .bak name does not parse, and the search must move past it to reach the later
            // files.
            Assert.Equal(Path.Combine(dir, "26121500.048"), layer.getFilenameByTimeInterval(any, 1, new DateTime(2026, 12, 17, 0, 0, 0), out interval));
            Assert.Equal(0, interval);
            string notes = Path.Combine(Host.NewDir(), "readme.txt");
            File.WriteAllText(notes, "");
            // A folder that holds only names which do not parse gives "--".
            Assert.Equal("--", layer.getFilenameByTimeInterval(notes, 1, DateTime.Now, out interval));
            // A path to a file that does not exist gives "error".
            Assert.Equal("error", layer.getFilenameByTimeInterval(Path.Combine(dir, "none"), 1, DateTime.Now, out interval));
        }

        [Fact]
        public void UndoChainNumbersOperationsAndCancelsThroughGlobalUndo()
        {
            var layer = new C_CityfcstI();
            var got = new List<UndoStruct>();
            layer.OperationCompleted += us => got.Add(us);
            // The 77 passed in is not what comes back. Each event carries the layer's own
            // chartSerialNo, and operation numbers go up by one.
            layer.Confirmation2Graphics(new UndoStruct { chartSerialNo = 77, operationNo = 1 });
            layer.Confirmation2Graphics(new UndoStruct { chartSerialNo = 77, operationNo = 2 });
            Assert.Equal(2, got.Count);
            Assert.All(got, us => Assert.Equal(layer.chartSerialNo, us.chartSerialNo));
            Assert.Equal(got[0].operationNo + 1, got[1].operationNo);

            // Undo raises one more OperationCompleted, again stamped with the layer's serial
            // number.
            layer.Undo(new UndoStruct { chartSerialNo = layer.chartSerialNo, operationNo = got[1].operationNo });
            Assert.Equal(3, got.Count);
            Assert.Equal(layer.chartSerialNo, got[2].chartSerialNo);
        }

        [Fact]
        public void StaticConstructorRegistersTheButtonsOnceWithTheirDefaults()
        {
            // Two layers are built to show that a second construction adds no buttons.
            new C_CityfcstI();
            new C_CityfcstI();
            var buttons = GlobalRes.AllMutualButtons.Cast<SymbolButton>().ToList();
            Assert.Equal(63, buttons.Count);
            // Looks up a button by the shared ID prefix plus its suffix and returns its property
            // object.
            object Of(string id) => buttons.Single(b => b.ID == "RENVOFEN_MICAPS3_INTERACTIVE_" + id).property;

            var line = (LineProperty)Of("CaoXian");
            Assert.Equal(E_LineType.Solid, line.pLineType);
            var arrow = (ArrowheadProperty)Of("Arrowhead");
            // The arrow type is kept both as a name and as that name's index in
            // ListDataArrowType.strArrowTypeName, and the two must agree.
            Assert.Equal("双线箭头_前", arrow.strArrowType);
            Assert.Equal(Array.IndexOf(ListDataArrowType.strArrowTypeName, "双线箭头_前"), (int)arrow.pArrowType);
            Assert.Equal(Color.FromArgb(220, 34, 87, 213), arrow.pArrowColor);
            var sign = (PointSignProperty)Of("PointSign");
            Assert.Equal(0, (int)sign.SignForm);
            Assert.Equal("a_实心圆", sign.strPointSign);
            var fill = (FillAreaProperty)Of("FillArea");
            Assert.Equal(0, (int)fill.pFillpattern);
            Assert.Equal("颜色填充", fill.strFillAreaStyle);
            Assert.NotEqual(FillAreaStyle.weatherFillArea, fill.FillType);
            Assert.IsType<TextProperty>(Of("ZhuShi"));
            Assert.IsType<LinewidthProperty>(Of("ISOLINECreateClosed"));
            Assert.IsType<LinePropertySM>(Of("ShuangShiXian"));
            // Plain symbol buttons such as XiaoYu carry no property object.
            Assert.Null(Of("XiaoYu"));

            var lists = new Dictionary<Tuple<object, string>, string[]>
            {
                { Tuple.Create((object)fill, "strFillAreaStyle"), ListDataFillAreaStyle.strFillAreaStyleName },
                { Tuple.Create((object)fill, "strQXFillType"), ListDataQXFillType.strQXFillTypeName },
                { Tuple.Create((object)line, "strLineType"), ListDataLineType.strLineTypeName },
                { Tuple.Create((object)arrow, "strArrowType"), ListDataArrowType.strArrowTypeName },
                { Tuple.Create((object)sign, "strPointSign"), ListDataPointSign.strPointSignName },
            };
            // Each string property's converter must offer exactly its name list as standard
            // values, in the same order.
            foreach (var list in lists)
                Assert.Equal(list.Value, TypeDescriptor.GetProperties(list.Key.Item1)[list.Key.Item2].Converter.GetStandardValues().Cast<string>());
            // The converter of the fill property decides the order in which its properties are
            // listed, and the first five are fixed here.
            var ordered = TypeDescriptor.GetConverter(fill).GetProperties(fill).Cast<PropertyDescriptor>().Select(d => d.Name).ToList();
            Assert.Equal(new[] { "strFillAreaStyle", "strQXFillType", "HatchPattern", "LineAreaColor", "forecolorTransparence" }, ordered.Take(5));
        }
    }
}
