/*
 * Checks how the add-in opens and draws forecast files: the binding's file test and layer naming,
 * and the reading of type-8 and type-16 files with their failure statuses. It also covers the
 * reliability colouring of stations, which values Draw shows, how font sizes follow global
 * settings, and how layer ids and ini settings are taken. Draw results are read from
 * RecordingGraphics and file results from Host.Row. Tests that change static GlobalRes settings
 * restore them in finally blocks, because Host's single view and those settings carry over to
 * later tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Micaps.AddIn.MainView.Models;
using Micaps.Base;
using renvofen.micaps3;
using Xunit;

namespace CityfcstI.Tests
{
    public class OpenAndDrawTests
    {
        [Fact]
        public void BindingTakesType8FilesAndNamesTheLayerFromTheHeader()
        {
            string type8 = Host.Write(Host.Type8());
            // A type-16 single-station file with one row of id and coordinates.
            string type16 = Host.Write("diamond 16 单站 1\n54511 3954 11628\n");
            ILayerDisplayBinding binding = Host.Binding();

            Assert.True(binding.CanCreateForFile(type8));
            Assert.False(binding.CanCreateForFile(type16));
            Assert.False(binding.CanCreateForFile(Host.Write("diamond\n")));
            ILayer layer = binding.CreateLayerForFile(new OpenedFile(type8));
            // The layer name is expected to come from the header's third word.
            Assert.Equal("城市预报", layer.LayerName);
            Assert.Equal("Success", ((MicapsInteractiveLayerWrapper)layer).LoadStatus);
        }

        [Fact]
        public void ReadsType8ThroughTheNativeReaderAndType16Rows()
        {
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
            var p = (C_cityfcstI_Property)layer.GetPropertyInstance();
            // The header's year, month, day, hour, validity and station count are kept on the
            // property.
            Assert.Equal(new[] { 26, 12, 14, 8, 24, 6 },
                new[] { p.yubaoshijian_nian, p.yubaoshijian_yue, p.yubaoshijian_ri, p.yubaoshijian_shi, p.yubaoshijian_yubaoshixiao, p.zhandianshu });

            // A one-row file with placeholder fields. Saving the six-station layer over it must
            // write the layer's own rows.
            string saved = Host.Write(Host.Type8("1 2 3 4 5 6 7 8 9 10 11 12"));
            layer.saveFile(saved);
            Assert.Equal("54527 117.00 040.00 0030 7 90 3 10 4 8 45 1".Split(' '), Host.Row(saved, "54527"));

            // Made directly, not through the binding; only the map is set.
            var single = new C_CityfcstI { Map = Host.View.Map };
            // The type-16 coordinates are expected to read as degrees and minutes: 3954 is 39°54'
            // = 39.90, and 11628 is 116°28' ≈ 116.47.
            Assert.Equal("Success", single.ReadFile(Host.Write("diamond 16 单站 2\n54511 3954 11628\n54527 3905 11710\n")));
            Assert.Equal(16, single.cb_fileType);
            var g = new RecordingGraphics();
            single.Draw(g);
            Assert.Equal(2, g.Of("station").Count());
            Assert.Contains(g.Of("station"), c => Host.Near(c.Item4, Host.Pixel(116.47f, 39.90f)));
            // Type-16 rows carry no forecast values, so no numbers are drawn.
            Assert.Empty(g.Of("number"));
        }

        [Fact]
        public void ReadingReportsEveryFailureAsAStatus()
        {
            var layer = new C_CityfcstI();
            Assert.Equal("file not exists", layer.ReadFile(Path.Combine(Host.NewDir(), "none.024")));
            // Each of these fails: a first word other than diamond, type 5, a station count of
            // zero, and a count of 2 with a single three-field row.
            Assert.Equal("Failed", layer.ReadFile(Host.Write("plain 8 城市预报\n26 12 14 08 24 0\n")));
            Assert.Equal("Failed", layer.ReadFile(Host.Write("diamond 5 城市预报\n26 12 14 08 24 0\n")));
            Assert.Equal("Failed", layer.ReadFile(Host.Write("diamond 8 城市预报\n26 12 14 08 24 0\n")));
            Assert.Equal("Failed", layer.ReadFile(Host.Write("diamond 8 城市预报\n26 12 14 08 24 2\n54511 116.00 40.00\n")));
        }

        [Fact]
        public void ReliabilityScoresStationsWithFiveNeighboursAndColoursTheOutlier()
        {
            var rows = Host.Stations.ToArray();
            // 54511's 12-hour temperature is raised to 30 while its five neighbours keep 10.
            // Station 50000 is added far from all of them.
            rows[0] = "54511 116.00 40.00 30 1 180 2 30 5 7 90 3";
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8(rows.Concat(new[] { "50000 101.00 30.00 30 1 0 1 30 5 1 0 1" }).ToArray())));
            var g = new RecordingGraphics();
            layer.Draw(g);

            Color outlier = g.Of("station").Single(c => Host.Near(c.Item4, Host.Pixel(116, 40))).Item3;
            Color neighbour = g.Of("station").Single(c => Host.Near(c.Item4, Host.Pixel(117, 40))).Item3;
            Color alone = g.Of("station").Single(c => Host.Near(c.Item4, Host.Pixel(101, 30))).Item3;
            // Expected colour is red 255 with green and blue at 255 × score, truncated. A score of
            // 1/6 gives 42 for the outlier, and 5/6 gives 212 for 54527.
            Assert.Equal(Color.FromArgb(255, 255, (int)(255 * (1f / 6)), (int)(255 * (1f / 6))), outlier);
            Assert.Equal(Color.FromArgb(255, 255, (int)(255 * (5f / 6)), (int)(255 * (5f / 6))), neighbour);
            // With no neighbours in range, the lone station keeps the property's station colour.
            Assert.Equal(((C_cityfcstI_Property)layer.GetPropertyInstance()).zhandianyanse, alone);

            // Full agreement scores 1, which is drawn in the station colour rather than white.
            layer = Host.Open(Host.Write(Host.Type8()));
            g = new RecordingGraphics();
            layer.Draw(g);
            Assert.All(g.Of("station"), c => Assert.Equal(Color.Blue, c.Item3));
        }

        [Fact]
        public void DrawShowsStationsRoundedTemperaturesWindAndWeatherButNotMissingValues()
        {
            var rows = Host.Stations.ToArray();
            // 54511 has halves to round. 54527 uses 9999 and 999999 for missing weather, direction
            // and speed.
            rows[0] = "54511 116.00 40.00 30 7 180 2 12.5 -2.5 8 90 3";
            rows[1] = "54527 117.00 40.00 30 9999 999999 9999 -2.6 9999 999999 45 0";
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8(rows)));
            var p = (C_cityfcstI_Property)layer.GetPropertyInstance();
            p.xianshizhanhao = true;
            var g = new RecordingGraphics();
            layer.Draw(g);

            Assert.Equal(6, g.Of("station").Count());
            var texts = g.Of("number").Select(c => c.Item2).ToList();
            Assert.Contains("54511", texts);
            // 12.5 becomes 13 and -2.5 becomes -2, so halves round upward, while -2.6 becomes -3.
            Assert.Contains("13", texts);
            Assert.Contains("-2", texts);
            Assert.Contains("-3", texts);
            Assert.DoesNotContain("9999", texts);
            Assert.Contains(g.Of("number"), c => c.Item2 == "13" && c.Item3 == p.wenduyanse12);
            Assert.Contains(g.Of("number"), c => c.Item2 == "-2" && c.Item3 == p.wenduyanse24);
            // 54511: 12 h force 2 and 24 h force 3; 54527 has no 12 h wind and a calm 24 h wind.
            Assert.Equal(10, g.Of("wind").Count());
            // Wind calls carry the speed passed to ShowWind: 10 for 54511's 12-hour force 2 and 12
            // for its 24-hour force 3.
            Assert.Contains(g.Of("wind"), c => c.Item2 == "10" && c.Item3 == p.fengyanse12);
            Assert.Contains(g.Of("wind"), c => c.Item2 == "12" && c.Item3 == p.fengyanse24);
            // Weather 7 (rain) and 8 (light rain) of 54511, nothing for 54527's missing codes.
            Assert.Contains(g.Of("weather"), c => c.Item2 == "60" && c.Item3 == p.fuhaoyanse12);
            Assert.Contains(g.Of("weather"), c => c.Item2 == "61" && c.Item3 == p.fuhaoyanse24);
            // Six stations with two codes each would give twelve symbols; 54527's two missing
            // codes leave ten.
            Assert.Equal(10, g.Of("weather").Count() + g.Of("weatherPre").Count() + g.Of("cloud").Count());

            p.xianshizhanhao = false;
            p.xianshiwendu12 = false;
            g = new RecordingGraphics();
            layer.Draw(g);
            // With station ids and 12-hour temperatures switched off, neither text may be drawn.
            Assert.DoesNotContain(g.Of("number"), c => c.Item2 == "54511" || c.Item2 == "13");
        }

        [Fact]
        public void BaseFontGrowsAndShrinksByItsRules()
        {
            C_CityfcstI layer = Host.Open(Host.Write(Host.Type8()));
            var p = (C_cityfcstI_Property)layer.GetPropertyInstance();
            try
            {
                // Each Draw is expected to apply the pending base font change to the label and
                // symbol sizes. The asserted pairs fix the results for these start values.
                GlobalRes.changeBaseFontSize = 1;
                layer.Draw(new RecordingGraphics());
                Assert.Equal(new[] { 12f, 10f }, new[] { p.zitidaxiao, p.fuhaodaxiao });
                p.zitidaxiao = 20;
                layer.Draw(new RecordingGraphics());
                Assert.Equal(new[] { 26f, 12f }, new[] { p.zitidaxiao, p.fuhaodaxiao });
                p.zitidaxiao = 10;
                GlobalRes.changeBaseFontSize = 2;
                layer.Draw(new RecordingGraphics());
                Assert.Equal(new[] { 8f, 6f }, new[] { p.zitidaxiao, p.fuhaodaxiao });
                GlobalRes.changeBaseFontSize = 0;
                // A base font set from outside replaces the label size outright with
                // baseFont1Size.
                GlobalRes.changeBaseFont = true;
                GlobalRes.baseFont1Size = 14;
                layer.Draw(new RecordingGraphics());
                Assert.Equal(14f, p.zitidaxiao);
            }
            finally
            {
                // Restored because these settings are static and would change later tests'
                // drawing.
                GlobalRes.changeBaseFontSize = 0;
                GlobalRes.changeBaseFont = false;
            }
        }

        [Fact]
        public void LayersTakeUniqueIdsAndThePanelReadsTheIniSettings()
        {
            // Cleared so ids start from 1.
            GlobalRes.MutualLayerId.Clear();
            var layers = Enumerable.Range(0, 5).Select(i => new C_CityfcstI()).ToList();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, layers.Select(l => l.layerId));
            layers[0].beforeDispose();
            layers[1].beforeDispose();
            layers[2].beforeDispose();
            // After ids 1 to 3 are disposed, the next layer is expected to take 3, not the lowest
            // free id.
            Assert.Equal(3, new C_CityfcstI().layerId);
            layers[4].beforeDispose();
            // Ids 4 and 3 are held: 3 is taken, then 4, so the new layer gets 5.
            Assert.Equal(5, new C_CityfcstI().layerId);
            Assert.Equal(new[] { 4, 3, 5 }, GlobalRes.MutualLayerId.Cast<int>());
            var first = layers[3];
            // The layer reports z-order 9999 through AddLayer.
            Assert.Equal(9999, LayerOrder(first));
            Assert.Equal("城市预报", first.Description());

            // Hiding turns the display flags off and showing turns them on, whatever was set before.
            var shown = (C_cityfcstI_Property)first.GetPropertyInstance();
            // yincang12 is set twice to show that repeating a set does not flip the flags back.
            shown.yincang12 = true;
            shown.yincang12 = true;
            shown.yincang24 = false;
            Assert.Equal(new[] { false, false, false, true, true, true }, new[] { shown.xianshiwendu12, shown.xianshifeng12,
                shown.xianshitianqi12, shown.xianshiwendu24, shown.xianshifeng24, shown.xianshitianqi24 });

            string deployed = GlobalRes.DeployModual["RENVOFEN_MICAPS3_CITYFCSTI"];
            string dir = Host.NewDir();
            // An ini with symbol size 12, station colour Green and automatic colour off.
            File.WriteAllText(Path.Combine(dir, "cityfcsti.ini"), "[显示设置]\n符号大小=12\n站点颜色=Green\n自动颜色=false\n");
            try
            {
                GlobalRes.DeployModual["RENVOFEN_MICAPS3_CITYFCSTI"] = dir;
                var p = (C_cityfcstI_Property)new C_CityfcstI().GetPropertyInstance();
                Assert.Equal(12f, p.fuhaodaxiao);
                Assert.Equal(Color.Green, p.zhandianyanse);
                Assert.False(p.AutoStationColor);
                // A size of 30 and an unknown colour name. The size is expected to fall back to 8
                // and automatic station colour to turn on.
                File.WriteAllText(Path.Combine(dir, "cityfcsti.ini"), "[显示设置]\n符号大小=30\n站点颜色=nocolour\n");
                p = (C_cityfcstI_Property)new C_CityfcstI().GetPropertyInstance();
                Assert.Equal(8f, p.fuhaodaxiao);
                Assert.True(p.AutoStationColor);
                File.WriteAllText(Path.Combine(dir, "cityfcsti.ini"), "[显示设置]\n站点颜色=Green\n");
                // With no size key the value read is also 8.
                Assert.Equal(8f, new C_cityfcstI_Property().fuhaodaxiao);

                // Without a deployment entry no ini file is read: the defaults stay.
                GlobalRes.DeployModual.Remove("RENVOFEN_MICAPS3_CITYFCSTI");
                Assert.Equal(6f, new C_cityfcstI_Property().fuhaodaxiao);
            }
            finally
            {
                // Restored so later tests read the deployed add-in folder again.
                GlobalRes.DeployModual["RENVOFEN_MICAPS3_CITYFCSTI"] = deployed;
            }
        }

        static int LayerOrder(C_CityfcstI layer)
        {
            var list = new System.Collections.ArrayList();
            // AddLayer appends the layer's entries to the list. The first is a LayerZOrder whose
            // zOrder is returned.
            layer.AddLayer(list);
            return ((MICAPS3.LayerZOrder)list[0]).zOrder;
        }

    }
}
