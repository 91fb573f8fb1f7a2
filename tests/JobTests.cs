/*
 * Drives the configuration form end to end against simulated scanners, one fact per user job:
 * start-up, discovery, locking, raster and image output, parking, abort, status lights and
 * closing. Each test acts through named controls. It then checks both the form's log and the
 * command lines the simulator recorded, whose formats, such as "SetUnits 2 (mm) -> 0" or "words=4
 * data=…", the assertions match or parse. Helpers build a half-black PNG, output it, and detect
 * text changes made off the UI thread. One fact calls ScanPackUtilities.RetryScanPack directly
 * with a counting lambda.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScanPackHelper;
using Xunit;

namespace ScanPackConfigTests.Tests
{
    /// <summary>
    /// One test a job, through Form1 and its discovery control against the simulated scanners.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The start test expects this file in app.DataDir, and the close test reopens with the
        /// same DataDir so the file is read back.
        /// </summary>
        const string Settings = "SavedPolygonUserSettings.xml";

        [Fact]
        public void StartChecksTheServiceCreatesSettingsAndInitialisesTheLibraryInMm()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    Assert.Contains("Checking Ipg scanners discovery service status", app.Log);
                    Assert.Contains("Creating user defaults ...", app.Log);
                    Assert.Contains("LaserLib initialized successfully!", app.Log);
                    Assert.True(app.Get<RadioButton>("rdMillimeters").Checked);
                    Assert.True(File.Exists(Path.Combine(app.DataDir, Settings)));
                    // Only the last SetUnits matters: the start must end in mm, code 2, with the
                    // library returning 0.
                    Assert.Equal("SetUnits 2 (mm) -> 0", app.Sim.Commands("SetUnits").Last());
                }
            });
        }

        [Fact]
        public void DiscoveryListsTheScannersAndReportsNoneFound()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // The simulator's default pair appears without the ".local" suffix, which the
                    // discovery control strips for display.
                    Assert.Equal(new[] { "polygon1", "polygon2" }, app.Scanners.Items.Cast<string>());

                    // With the variable cleared the search fails with SPK_NO_DEVICES_FOUND. The
                    // control reports it with an empty scanner name, hence the '' in the log, and
                    // the list stays empty because it is cleared before the error check.
                    Environment.SetEnvironmentVariable("SPK_SIM_SCANNERS", null);
                    app.ClickDiscovery("Refresh");
                    app.WaitLog("Scanner: '' reports: " + SPK_RC.SPK_NO_DEVICES_FOUND);
                    Assert.Empty(app.Scanners.Items);
                }
            });
        }

        [Fact]
        public void LockInitialisesTheScannerAndALockedScannerIsBusy()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // The assertions that follow show the lock takes polygon1.local, the entry the
                    // refresh selects.
                    app.Lock();
                    Assert.Contains("Scanner 'polygon1.local' is locked.", app.Log);
                    // The scanner's configuration folder is looked for under its name.
                    Assert.Contains("Scanpack" + Path.DirectorySeparatorChar + "polygon1.local" + Path.DirectorySeparatorChar, app.Log);
                    Assert.Equal("Simulated polygon scanner", app.Get<TextBox>("txtModel").Text);
                    Assert.StartsWith("SIM-", app.Get<TextBox>("txtSN").Text);
                    Assert.NotEmpty(app.Sim.Commands("ConfigRaster"));
                    Assert.True(app.Get<Button>("butOutputRasters").Enabled);
                    app.WaitLog("Status Lights Started...");

                    // A second lock of a scanner already held is refused with SPK_BUSY, even after
                    // the control's retries; the stored handle is left untouched.
                    app.ClickDiscovery("Lock");
                    app.WaitLog("Scanner: 'polygon1.local' reports: " + SPK_RC.SPK_BUSY);
                }
            });
        }

        [Fact]
        public void UnlockClearsTheHandle()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    app.ClickDiscovery("Unlock");
                    app.WaitLog("Scanner 'polygon1.local' unlocked.");
                    Assert.False(app.Locked);
                    app.WaitLog("Status Light halted");
                }
            });
        }

        [Fact]
        public void InitSelectedScannerFailsWithNoScannerLockedAndInitialisesALockedOne()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // With no scanner locked, init fails with SPK_RC_DRIVER_OFFLINE. Afterwards
                    // the success message is counted up to two, because locking already
                    // initialises the scanner once.
                    app.Click("butInitScanner");
                    app.WaitLog("ScanPack failed with error code: " + SPK_RC.SPK_RC_DRIVER_OFFLINE);

                    app.Lock();
                    app.Click("butInitScanner");
                    Ui.Pump(() => app.Count("ScanPack initialized successfully!") == 2, "the second init");
                    Assert.Equal(2, app.Sim.Commands("InitScanner").Length);
                }
            });
        }

        [Fact]
        public void ApplyRasterSettingsConfiguresTheScannerAndFillsRasterInfo()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // The frequency is set without Enter, so the ConfigRaster sent by entering the
                    // pitch carries both values.
                    app.Get<TextBox>("txtFrequency").Text = "200000";
                    app.Enter("txtPitch", "0.5");
                    Assert.Contains("pitch=0.5 frequency=200000", app.Sim.Commands("ConfigRaster").Last());
                    // 100000 mm/s at the scanner's 0.002 rad/mm, 8 facets.
                    float rpm = (float)(60 * 100000f * 0.002f / (2 * Math.PI));
                    // rpm = 60 × 100000 × 0.002 / 2π = 12000 / 6.2832 ≈ 1909.86. Both boxes
                    // truncate, so they must read 1909 and (int)15278.9 = 15278 rasters per
                    // minute.
                    Assert.Equal("100000", app.Get<TextBox>("txtVelocity").Text);
                    Assert.Equal(((int)rpm).ToString(), app.Get<TextBox>("txtRPM").Text);
                    Assert.Equal(((int)(rpm * 8)).ToString(), app.Get<TextBox>("txtRastPerMin").Text);

                    // A zero frequency reaches the library and is refused with
                    // SPK_INVALID_LASER_FREQ. An unparsable pitch gets the form's own message
                    // instead of a library code.
                    app.Enter("txtFrequency", "0");
                    app.WaitLog("ScanPack failed with error code: " + SPK_RC.SPK_INVALID_LASER_FREQ);

                    app.Enter("txtPitch", "abc");
                    app.WaitLog("Failure to set Energy/Pitch/Relative Speed!");
                }
            });
        }

        [Fact]
        public void SwitchingUnitsConvertsThePitchAndReappliesTheSettings()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    app.Enter("txtPitch", "0.5");
                    // Switching to µm turns 0.5 mm into 500, sets units 3 and re-sends
                    // ConfigRaster. The spaces around " pitch=500 " keep a value such as 5000 from
                    // matching.
                    app.Get<RadioButton>("rdUm").Checked = true;
                    Assert.Equal("SetUnits 3 (um) -> 0", app.Sim.Commands("SetUnits").Last());
                    Assert.Contains(" pitch=500 ", app.Sim.Commands("ConfigRaster").Last());
                    Assert.Equal("500", app.Get<TextBox>("txtPitch").Text);
                }
            });
        }

        [Fact]
        public void TheCurrentLaserIsStartedAndShutDownAroundTheOutput()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // The main laser goes to EnableLaser as 2 and trace as 0. A single
                    // DisableLaser after the first output shows the laser is shut down once per
                    // output.
                    app.Get<RadioButton>("rdMainLaser").Checked = true;
                    app.Output("butOutputRasters", "Raster output completed!");
                    Assert.EndsWith("laser=2 -> 0", app.Sim.Commands("EnableLaser").Last());
                    Assert.Single(app.Sim.Commands("DisableLaser"));

                    app.Get<RadioButton>("rdTrace").Checked = true;
                    app.Output("butOutputRasters", "Raster output completed!");
                    Assert.EndsWith("laser=0 -> 0", app.Sim.Commands("EnableLaser").Last());
                }
            });
        }

        [Fact]
        public void SetParksAtTheCenterPositionAndReportsBadInput()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // App.At reads the recorded point back as floats, so the park must pass X, Y
                    // and Z unchanged.
                    app.Get<TextBox>("txtParkX").Text = "1";
                    app.Get<TextBox>("txtParkY").Text = "2";
                    app.Get<TextBox>("txtParkZ").Text = "0.5";
                    app.Click("butPark");
                    app.WaitLog("Laser Parked at [1,2,0.5]");
                    Assert.Single(app.Sim.Commands("spk_park"));
                    Assert.Equal(new[] { 1f, 2f, 0.5f }, App.At(app.Sim.Commands("spk_park").Last()));

                    // X 1000 lies outside the simulated 100 mm field. The library returns
                    // SPK_COORDINATE_OUT_OF_RANGE, and the form then logs the failed point as
                    // entered.
                    app.Get<TextBox>("txtParkX").Text = "1000";
                    app.Click("butPark");
                    app.WaitLog("ScanPack failed with error code: " + SPK_RC.SPK_COORDINATE_OUT_OF_RANGE);
                    app.WaitLog("Laser Failed to Park at [1000,2,0.5]");

                    // A non-number never reaches the library: exactly one dialog must appear, and
                    // its text must start with the parse error.
                    app.Get<TextBox>("txtParkX").Text = "x";
                    List<string> dialogs = Ui.AnswerDialogs(() => app.Click("butPark"));
                    Assert.StartsWith("Error parsing (X,Y,Z):", Assert.Single(dialogs));
                }
            });
        }

        [Fact]
        public void OutputRastersSendsEachLoopOfRowsAroundTheParkPoint()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // Parked at (1, 2), three page pixels at pitch 0.5 put the rows at y = 1.5, 2
                    // and 2.5, all at x = 1. Two loops repeat them, giving the six rows checked
                    // below.
                    app.Get<TextBox>("txtParkX").Text = "1";
                    app.Get<TextBox>("txtParkY").Text = "2";
                    app.Click("butPark");
                    app.Get<TextBox>("txtWidthPixels").Text = "3";
                    app.Enter("txtPitch", "0.5");
                    app.Get<NumericUpDown>("numLoopCount").Value = 2;
                    // The output re-applies the settings, which rewrites "0.50" as "0.5".
                    Func<bool> offUiThread = ChangedOffUiThread(app.Get<TextBox>("txtPitch"));
                    app.Get<TextBox>("txtPitch").Text = "0.50";
                    app.Output("butOutputRasters", "Raster output completed!");
                    Assert.Equal("0.5", app.Get<TextBox>("txtPitch").Text);
                    // False means every write to the pitch box during the output was marshalled
                    // back to the UI thread.
                    Assert.False(offUiThread());

                    string[] rows = app.Sim.Commands("spk_output_raster");
                    Assert.Equal(new[] { 1.5f, 2f, 2.5f, 1.5f, 2f, 2.5f }, rows.Select(r => App.At(r)[1]));
                    Assert.All(rows, r => Assert.Equal(1f, App.At(r)[0]));
                    // 100 pixels, one bit each, in 100 / 32 + 1 words.
                    Assert.All(rows, r => Assert.Contains("words=4 data=" + string.Concat(Enumerable.Repeat("ffffffff", 4)), r));
                    // Tracking is reset and the laser disabled once per output, not once per loop.
                    Assert.Single(app.Sim.Commands("spk_reset_tracking"));
                    Assert.Single(app.Sim.Commands("DisableLaser"));
                    // The output ends by parking back at (1, 2, 0).
                    Assert.Equal(new[] { 1f, 2f, 0f }, App.At(app.Sim.Commands("spk_park").Last()));
                }
            });
        }

        [Fact]
        public void AbortStopsTheOutput()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // 10000 loops keep the output running while abort is clicked.
                    app.Get<NumericUpDown>("numLoopCount").Value = 10000;
                    // The message count from before the output is kept, so a message logged
                    // earlier cannot satisfy the wait.
                    int before = app.Count("Output aborted by user!");
                    app.Click("butOutputRasters");
                    Ui.Pump(() => app.Sim.Commands("spk_output_raster").Length > 300, "rasters");
                    app.Click("butAbortOutput");
                    Ui.Pump(() => app.Count("Output aborted by user!") > before, "the abort");
                    Assert.Single(app.Sim.Commands("spk_exit_output"));
                    // The bound only shows the output stopped well short of all its loops.
                    Assert.True(app.Sim.Commands("spk_output_raster").Length < 10000 * 100);
                }
            });
        }

        [Fact]
        public void SelectImageShowsAnImageAndRefusesAFileThatIsNoImage()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // A temporary text file is not an image. The form refuses it and leaves image
                    // output disabled, and any dialogs it raises are answered.
                    string text = Path.GetTempFileName();
                    File.WriteAllText(text, "no image");
                    app.Get<OpenFileDialog>("openFileDlg").FileName = text;
                    Ui.AnswerDialogs(() => app.Click("butSelImage"));
                    Assert.False(app.Get<Button>("butOutputRasterImage").Enabled);

                    app.Get<OpenFileDialog>("openFileDlg").FileName = HalfBlackImage();
                    Ui.AnswerDialogs(() => app.Click("butSelImage"));
                    Assert.NotNull(app.Get<PictureBox>("picBox").Image);
                    Assert.True(app.Get<Button>("butOutputRasterImage").Enabled);
                }
            });
        }

        [Fact]
        public void OutputImageSendsTheImageRowsLoopCountTimes()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    OutputHalfBlackImage(app, invert: false, rotate: 0);
                    // The 100 mm field at pitch 10: ten rows of ten pixels, the left five dark.
                    string[] rows = app.Sim.Commands("spk_output_raster");
                    // Two loops of ten rows give 20. Ten pixels fit in one word, and 0x1f sets its
                    // lowest five bits, one per dark pixel.
                    Assert.Equal(20, rows.Length);
                    Assert.All(rows, r => Assert.Contains("words=1 data=0000001f ", r));
                    // Rows run from top to bottom, centred on 0: the first sits 4.5 pitches up at
                    // 45, and the tenth, the last of the first pass, at -45.
                    Assert.Equal(45f, App.At(rows[0])[1]);
                    Assert.Equal(-45f, App.At(rows[9])[1]);
                }
            });
        }

        /// <summary>
        /// Selects a 20 by 20 image, black on the left half, and outputs it twice at pitch 10.
        /// </summary>
        internal static void OutputHalfBlackImage(App app, bool invert, float rotate)
        {
            app.Lock();
            app.Get<OpenFileDialog>("openFileDlg").FileName = HalfBlackImage();
            Ui.AnswerDialogs(() => app.Click("butSelImage"));
            app.Get<CheckBox>("chkInvertImage").Checked = invert;
            app.Get<TextBox>("txtRotate").Text = rotate.ToString();
            app.Enter("txtPitch", "10");
            app.Get<NumericUpDown>("numImageLoop").Value = 2;
            Func<bool> offUiThread = ChangedOffUiThread(app.Get<TextBox>("txtPitch"));
            app.Get<TextBox>("txtPitch").Text = "10.0";
            app.Output("butOutputRasterImage", "Image output completed!");
            // "10" shows the output re-applied the settings from the boxes before sending the
            // image.
            Assert.Equal("10", app.Get<TextBox>("txtPitch").Text);
            Assert.False(offUiThread());
        }

        /// <summary>
        /// Tells afterwards whether the box's text was changed from a thread other than the UI
        /// thread.
        /// </summary>
        static Func<bool> ChangedOffUiThread(TextBox box)
        {
            bool off = false;
            // The flag latches: once any change arrives off the UI thread, it stays true.
            box.TextChanged += (sender, e) => off |= box.InvokeRequired;
            return () => off;
        }

        static string HalfBlackImage()
        {
            // A random name keeps images from different tests apart in the shared temp folder.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (var image = new Bitmap(20, 20))
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                // Columns 0 to 9 of 20 turn black, the left half.
                g.FillRectangle(Brushes.Black, 0, 0, 10, 20);
                image.Save(file);
            }
            return file;
        }

        [Fact]
        public void StatusLightsFollowTheScanner()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    Func<string, bool> light = name => app.Get<CheckBox>(name).Checked;
                    Ui.Pump(() => light("checkBoxUpToSpeed") && light("checkBoxPllLocked"), "up to speed and locked");

                    // A new frequency changes the polygon's speed: the rasters wait for it.
                    app.Get<TextBox>("txtFrequency").Text = "12345";
                    // Both flags latch across polls, because the lights can change between checks.
                    // The wait ends only when the rasters are done, the polygon is back up to
                    // speed and nothing is waiting.
                    bool waited = false, slowed = false;
                    app.Click("butOutputRasters");
                    Ui.Pump(() =>
                    {
                        waited |= light("checkBoxWaitingForStart");
                        slowed |= !light("checkBoxUpToSpeed");
                        return light("checkBoxRasterDone") && light("checkBoxUpToSpeed") && !light("checkBoxWaitingForStart");
                    }, "the rasters to be done");
                    Assert.True(waited);
                    Assert.True(slowed);
                }
            });
        }

        [Fact]
        public void WaitForStartHoldsEachPassUntilThePolygonIsUpToSpeed()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    app.Get<CheckBox>("checkBoxWaitStart").Checked = true;
                    app.Get<TextBox>("txtFrequency").Text = "12345";
                    app.Output("butOutputRasters", "Raster output completed!");

                    var lines = app.Sim.Lines.ToList();
                    // From the last ConfigRaster on, the test finds the first status line whose
                    // third word, past its first eight characters, read as hex, has bit value 2
                    // set. That line must fall strictly between the config and the first raster.
                    int config = lines.FindLastIndex(l => l.StartsWith("ConfigRaster "));
                    int upToSpeed = lines.FindIndex(config, l => l.StartsWith("status ") &&
                                                    (Convert.ToUInt32(l.Split(' ')[2].Substring(8), 16) & 2) != 0);
                    int firstRaster = lines.FindIndex(config, l => l.StartsWith("spk_output_raster "));
                    Assert.InRange(upToSpeed, config + 1, firstRaster - 1);
                }
            });
        }

        [Fact]
        public void StartJobMonitoringLogsThatTheScannerGaveNoJobEvent()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Lock();
                    // The simulator gives no job event, so the form logs the failure after a
                    // single request.
                    app.Click("StartJobMonitoring");
                    app.WaitLog("Failed to get Job Event Handle from ScanPack!");
                    Assert.Single(app.Sim.Commands("GetJobEventHandle"));
                }
            });
        }

        [Fact]
        public void CloseExitsTheLibraryAndSavesTheSettingsForTheNextStart()
        {
            Ui.Run(() =>
            {
                string dataDir;
                using (var app = new App())
                {
                    dataDir = app.DataDir;
                    app.Lock();
                    app.Enter("txtPitch", "0.25");
                    // Saved in meters, the pitch is converted back to mm at the next start.
                    app.Get<RadioButton>("rdMeters").Checked = true;
                    // Closed while an output runs, its thread ends without the window.
                    app.Get<NumericUpDown>("numLoopCount").Value = 10000;
                    app.Click("butOutputRasters");
                    Ui.Pump(() => app.Sim.Commands("spk_output_raster").Any(), "rasters");
                    // After the window closes, the output thread still parks, exits the output
                    // once and the library is closed once.
                    app.Form.Close();
                    Ui.Pump(() => app.Sim.Commands("spk_park").Any(), "the output thread's park");
                    Assert.Single(app.Sim.Commands("spk_exit_output"));
                    Assert.Single(app.Sim.Commands("spk_close"));
                }
                // Opening with the same data folder loads the saved settings, so no defaults are
                // created and the pitch reads 0.25 again.
                using (var app = new App(dataDir: dataDir))
                {
                    Assert.DoesNotContain("Creating user defaults", app.Log);
                    app.Lock();
                    Assert.Equal("0.25", app.Get<TextBox>("txtPitch").Text);
                }
            });
        }

        [Fact]
        public void RetryScanPackRetriesUntilOk()
        {
            int calls = 0;
            // The lambda returns BUSY on calls 1 and 2 and OK on call 3. With five retries
            // allowed, it stops at the first OK, so calls is 3.
            SPK_RC rc = ScanPackUtilities.RetryScanPack(() => ++calls < 3 ? SPK_RC.SPK_BUSY : SPK_RC.SPK_OPERATION_OK, 5, 1);
            Assert.Equal(SPK_RC.SPK_OPERATION_OK, rc);
            Assert.Equal(3, calls);
        }
    }
}
