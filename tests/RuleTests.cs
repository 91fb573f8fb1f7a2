/*
 * Pins down the numeric rules the jobs rest on: pitch conversion between every pair of units,
 * clamping pixel counts to the 100 mm field, IsoGrid row spacing and offset, and negative
 * replication. It also checks the image bits under invert and rotation, the limits of the retry
 * helper, and where RemoveLocal cuts a name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelneDex;
using ScanPackHelper;
using Xunit;

namespace ScanPackConfigTests.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PitchConvertsBetweenEachPairOfUnits()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // The start converts the default pitch, 0.001 m, to 1 mm; this tour takes
                    // each of the twelve unit changes once.
                    var perMm = new[] { Tuple.Create("rdMeters", 0.001), Tuple.Create("rdMillimeters", 1.0),
                                        Tuple.Create("rdInches", 1 / 25.4), Tuple.Create("rdUm", 1000.0) };
                    // Starting from mm, the sequence takes 1→0, 0→1, 1→2, 2→1, 1→3, 3→0, 0→2, 2→0,
                    // 0→3, 3→2, 2→3, 3→1: all twelve ordered pairs. After each step the pitch must
                    // still equal 1 mm in the new unit.
                    foreach (int unit in new[] { 0, 1, 2, 1, 3, 0, 2, 0, 3, 2, 3, 1 })
                    {
                        app.Get<RadioButton>(perMm[unit].Item1).Checked = true;
                        double pitch = double.Parse(app.Get<TextBox>("txtPitch").Text);
                        // The ratio must stay within 0.01 percent, so rounding cannot build up
                        // across the tour.
                        Assert.InRange(pitch / perMm[unit].Item2, 0.9999, 1.0001);
                    }
                }
            });
        }

        [Fact]
        public void PixelCountsAreClampedToTheField()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    app.Get<TextBox>("txtRasterPixels").Text = "1000";
                    app.Get<TextBox>("txtWidthPixels").Text = "1000";
                    app.Get<TextBox>("txtPitch").Text = "0.5";
                    app.Get<CheckBox>("checkBoxIsogrid").Checked = true;
                    // 100 mm at pitch 0.5; rows sqrt(2)/2 as far apart with IsoGrid.
                    Assert.Equal("200", app.Get<TextBox>("txtRasterPixels").Text);
                    Assert.Equal("282", app.Get<TextBox>("txtWidthPixels").Text);
                    Assert.Contains(" pixels=200 ", app.Sim.Commands("ConfigRaster").Last());

                    // The same sizes in meters, where raster and field are both under one unit.
                    app.Get<RadioButton>("rdMeters").Checked = true;
                    app.Get<TextBox>("txtRasterPixels").Text = "1000";
                    app.Get<TextBox>("txtWidthPixels").Text = "1000";
                    app.Enter("txtPitch", "0.0005");
                    // In meters the sums are 0.1 / 0.0005 = 200 and the same 282.
                    Assert.Equal("200", app.Get<TextBox>("txtRasterPixels").Text);
                    Assert.Equal("282", app.Get<TextBox>("txtWidthPixels").Text);
                }
            });
        }

        [Fact]
        public void IsoGridRowsAreCloserAndShiftedAQuarterPitch()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    app.Get<TextBox>("txtWidthPixels").Text = "2";
                    app.Get<TextBox>("txtPitch").Text = "0.5";
                    app.Get<CheckBox>("checkBoxIsogrid").Checked = true;
                    app.Output("butOutputRasters", "Raster output completed!");
                    // Rows lie 0.5 × 0.7071 apart, so with two page pixels they sit at ±0.1768
                    // around y = 0. Their x alternates by ±0.125, a quarter of the pitch.
                    float half = (float)(0.5 * Math.Sqrt(2) / 2) / 2;
                    AssertRows(app, new[] { 0.125f, -half }, new[] { -0.125f, half });

                    // One page pixel still gives two rows, on one line.
                    app.Get<TextBox>("txtWidthPixels").Text = "1";
                    app.Output("butOutputRasters", "Raster output completed!");
                    AssertRows(app, new[] { 0.125f, 0f }, new[] { -0.125f, 0f });
                }
            });
        }

        static void AssertRows(App app, params float[][] expected)
        {
            // Keeps the last expected.Length recorded rows in their original order.
            float[][] rows = app.Sim.Commands("spk_output_raster").Reverse().Take(expected.Length).Reverse()
                                .Select(r => App.At(r)).ToArray();
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i][0], rows[i][0], 5);
                Assert.Equal(expected[i][1], rows[i][1], 5);
            }
        }

        [Fact]
        public void NegativeReplicationOutputsOneRasterOnceAndLeavesTheLaserOn()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // Replication -1 sends one raster once despite three loops, passes -1 to
                    // ConfigRaster unchanged, and sends no DisableLaser.
                    app.Get<TextBox>("txtPixelReplication").Text = "-1";
                    app.Get<NumericUpDown>("numLoopCount").Value = 3;
                    app.Output("butOutputRasters", "Raster output completed!");
                    Assert.Single(app.Sim.Commands("spk_output_raster"));
                    Assert.Contains(" replication=-1 ", app.Sim.Commands("ConfigRaster").Last());
                    Assert.Empty(app.Sim.Commands("DisableLaser"));
                }
            });
        }

        [Fact]
        public void OutputImageHonoursInvertAndRotation()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    JobTests.OutputHalfBlackImage(app, invert: true, rotate: 0);
                    // Inverted, every row holds 0x3e0, bits 5 to 9: the other five of the ten
                    // pixels.
                    Assert.All(app.Sim.Commands("spk_output_raster"), r => Assert.Contains(" data=000003e0 ", r));
                }
                using (var app = new App())
                {
                    // A quarter turn puts the dark half on top: five full rows, then five empty.
                    JobTests.OutputHalfBlackImage(app, invert: false, rotate: 90);
                    string[] rows = app.Sim.Commands("spk_output_raster");
                    // 0x3ff sets all ten bits.
                    Assert.All(rows.Take(5), r => Assert.Contains(" data=000003ff ", r));
                    Assert.All(rows.Skip(5).Take(5), r => Assert.Contains(" data=00000000 ", r));
                }
            });
        }

        [Fact]
        public void RetryScanPackStopsAfterMaxRetriesWithTheLastCode()
        {
            int calls = 0;
            // The calls return BUSY, BUSY, then TIMEOUT. With two retries the third call is the
            // last, and its code comes back even though it is not OK. A null function yields OK.
            SPK_RC rc = ScanPackUtilities.RetryScanPack(() => ++calls < 3 ? SPK_RC.SPK_BUSY : SPK_RC.SPK_TIMEOUT, 2, 1);
            Assert.Equal(SPK_RC.SPK_TIMEOUT, rc);
            Assert.Equal(3, calls);
            Assert.Equal(SPK_RC.SPK_OPERATION_OK, ScanPackUtilities.RetryScanPack(null, 2, 1));
        }

        [Fact]
        public void RemoveLocalCutsTheNameAtTheFirstLocal()
        {
            // The cut happens at the first ".local" even mid-name, and the match is
            // case-sensitive.
            Assert.Equal("polygon1", "polygon1.local".RemoveLocal());
            Assert.Equal("s1", "s1.local.x".RemoveLocal());
            Assert.Equal("polygon1.LOCAL", "polygon1.LOCAL".RemoveLocal());
        }
    }
}
