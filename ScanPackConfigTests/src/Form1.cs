/*
 * A Windows Forms test bench for a polygon laser scanner driven through the ScanPackLib wrapper.
 * Form1_Load restores or creates UserSet and loads the library. When the discovery control locks a
 * scanner, its sync domain handle goes into Sdh, and InitScanPack initializes the scanner, starts
 * a status poller and fills the setting boxes. butApplyRaster_Click reads those boxes into
 * UserSet, clamps the pixel counts to the scanner field and sends them with ConfigRaster. Raster
 * and image output run on thread-pool workers; each reapplies the settings through Invoke, emits
 * rasters around park_pt, checks the lock-guarded _abortOutput flag between passes and parks the
 * scanner at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ScanPackHelper;
using System.Xml.Serialization;
using System.IO;
using IpgMarkingGraphicsLibrary;
using System.ServiceProcess;
using Microsoft.Win32.SafeHandles;

namespace ScanPackConfigTests
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Unit conversion factors, each read as how many of the first unit make one of the second:
        /// mmInMeter is 1000 millimetres per metre. Only AdjustSettingsWhenUnitsChanged uses them,
        /// to rescale Pitch.
        /// </summary>
        static float mmInMeter  = 1000f;
        static float inchesInMeter  = 39.3701f;
        static float umInmm = 1000;
        /// <summary>
        /// Millimetres per micrometre, 1/1000 = 0.001. It reuses mmInMeter because both ratios are
        /// 1000. Static initializers run in textual order, so mmInMeter and umInmm must stay
        /// declared above the fields derived from them; otherwise they would read 0 and the
        /// divisions would give infinity.
        /// </summary>
        static float mmInum = 1f /mmInMeter;
        static float metersInmm = 1f /mmInMeter;
        static float metersInInch = 1f/inchesInMeter;
        /// <summary>
        /// Metres per micrometre: 1 / (1000 × 1000) = 1e-6.
        /// </summary>
        static float metersInum = 1f/(umInmm*mmInMeter);
        /// <summary>
        /// Literal reciprocal of 25.4, so inchesInmm × mmInInch is 1 up to float rounding.
        /// </summary>
        static float inchesInmm = 0.03937008f;
        static float inchesInum = 3.937008e-5f;
        static float mmInInch = 25.4f;
        /// <summary>
        /// State object handed to OutputRasters through the thread pool. LoopCount starts as the
        /// spinner value, and the worker overwrites it with a fresh read made on the UI thread.
        /// </summary>
        private class DisplayVectorsInfo
        {
            public int LoopCount;
        }

        /// <summary>
        /// State object handed to OutputImage, carrying the current Points array and the image loop
        /// count taken from numImageLoop when the button is pressed.
        /// </summary>
        private class DisplayImageInfo
        {
            public ScanPackHelper.Point_3d_type[] iPoints;
            public int LoopCount;
        }

        /// <summary>
        /// Sync domain handle of the locked scanner; 0 means none is locked. The lock event sets
        /// it, the unlock event clears it, and scanner calls pass it, so handlers check it before
        /// configuring.
        /// </summary>
        private uint Sdh;
        /// <summary>
        /// Created by InitScanPack on the first successful scanner initialization after a lock.
        /// Output passes and WaitStart waits go through it, so it stays null until a scanner has
        /// been initialized.
        /// </summary>
        Scanner polygon = null;
        /// <summary>
        /// Guards the one-time start of the StatusLights poller and the creation of polygon. The
        /// unlock handler resets it, so a later lock initializes both again.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Set by the Main, Guide and None radio buttons; StartLaser and ShutdownLaser switch on
        /// it.
        /// </summary>
        Laser CurrLaser { get; set; }
        private LaserDescription laserDescr;
        HersheyFonts HFonts { get; set; }
        /// <summary>
        /// Settings shared by the UI handlers and the output workers. They are restored from XML at
        /// load, updated by butApplyRaster_Click and the unit handlers, and saved when the form
        /// closes.
        /// </summary>
        private UserSettings UserSet;
        SPKPointsFromBitmap Image {get; set;}
        ScanPackHelper.Point_3d_type[] Points { get; set; }
        /// <summary>
        /// Centre offset added to every raster location, and the position the scanner is parked at
        /// after each output. butPark_Click sets it, and Form1_Load zeroes it.
        /// </summary>
        ScanPackHelper.Point_3d_type park_pt;
        private string BonjourServiceName = "Bonjour Service";
        string Scanner_Name = String.Empty;
        String ScannerNameSelected = String.Empty;  
        /// <summary>
        /// Rate argument passed to every spk_park call in this form.
        /// </summary>
        float park_rate = 0.5f;
        /// <summary>
        /// Set by the abort button and cleared when an output starts. The workers read it under
        /// lock(this) between passes.
        /// </summary>
        private bool _abortOutput;
        /// <summary>
        /// Loop condition for MonitorJobStatus, written and read under lock(this).
        /// </summary>
        private bool _monitor_job_status;

        /// <summary>
        /// Besides the designer setup, this hooks Load, Shown and FormClosing. It also wires
        /// Enter-key handling on the raster boxes and the three option checkboxes, all of which
        /// lead into butApplyRaster_Click.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            HFonts = new HersheyFonts();
            Load += new EventHandler(Form1_Load);
            Shown += new EventHandler(Form1_Shown);
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            // Rotation has its own key handler, which only parses the angle into UserSet and sends
            // nothing to the scanner.
            txtRotate.KeyPress += new KeyPressEventHandler(txtRotate_KeyPress);
            txtPulseWidth.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtEnergy.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtFrequency.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtPower.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtPitch.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtRasterPixels.KeyPress +=new KeyPressEventHandler(txtRaster_KeyPress);
            txtWidthPixels.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtPixelReplication.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            txtPagePitch.KeyPress += new KeyPressEventHandler(txtRaster_KeyPress);
            checkBoxIsogrid.CheckedChanged += new EventHandler(CheckBoxIsogrid_CheckedChanged);
            checkBoxWaitStart.CheckedChanged += new EventHandler(CheckBoxWaitStart_CheckedChanged);
           checkBoxLockPitch.CheckedChanged += new EventHandler(CheckBoxLockPitch_CheckedChanged);
        }

        /// <summary>
        /// Toggling an option reapplies the whole raster configuration. butApplyRaster_Click
        /// already logs and returns when no scanner is locked, and any exception it lets through is
        /// swallowed here.
        /// </summary>
        private void CheckBoxIsogrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                butApplyRaster_Click(sender, EventArgs.Empty);
            }
            catch { }
        }
        /// <summary>
        /// Same as the IsoGrid handler: the lock state is read with all other boxes when the
        /// configuration is reapplied.
        /// </summary>
        private void CheckBoxLockPitch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                butApplyRaster_Click(sender, EventArgs.Empty);
            }
            catch { }
        }
        /// <summary>
        /// Same pattern again; WaitStart is stored in UserSet by the reapply and used by
        /// OutputRasters before each pass.
        /// </summary>
        private void CheckBoxWaitStart_CheckedChanged (object sender, EventArgs e)
        {
            try
            {
                butApplyRaster_Click(sender, EventArgs.Empty);
            }
            catch { }
        }

        /// <summary>
        ///  Move laser to the park possition
        /// </summary>
        private void butPark_Click(object sender, EventArgs e)
        {
            // A new point replaces park_pt before parsing. If one coordinate fails, park_pt still
            // holds any coordinates parsed before it, even though the park call is skipped.
            park_pt = new ScanPackHelper.Point_3d_type();
            try
            {
                // float.Parse uses the current culture, so the decimal separator must match the
                // system settings. An empty or non-numeric box throws and is reported in a message
                // box.
                park_pt.x = float.Parse(txtParkX.Text);
                park_pt.y = float.Parse(txtParkY.Text);
                park_pt.z = float.Parse(txtParkZ.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Error parsing (X,Y,Z): '{0}'", ex.Message));
                return;
            }
            SPK_RC rc;

            // The library return code is cast to SPK_RC. Any value other than OK is logged with
            // the attempted coordinates, and nothing else changes.
            rc = (SPK_RC) ScanPackLib.spk_park(this.Sdh, park_rate, ref park_pt);
            if (rc != SPK_RC.SPK_RC_OK)
            {
                this.LogMsg(this.EventsLogBox, this.ScanPackFailedMessage(rc), EventsMsgType.Warning);
                this.LogMsg(this.EventsLogBox, String.Format("Laser Failed to Park at [{0},{1},{2}]",
                                                             this.park_pt.x, this.park_pt.y, this.park_pt.z),
                            EventsMsgType.Info);
                return;
            }
            this.LogMsg(this.EventsLogBox, String.Format("Laser Parked at [{0},{1},{2}]",
                                                             this.park_pt.x, this.park_pt.y, this.park_pt.z),
                           EventsMsgType.Info);
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Exits output and closes the library only when a scanner handle is held. UserSet is then
        /// saved in a separate try, so a library failure still lets the settings be written.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.Sdh != 0)
                {
                    // Output on the handle is exited before the library itself is closed.
                    SPK_RC rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_exit_output(this.Sdh);
                    if (rc != SPK_RC.SPK_RC_OK)
                    {
                        this.ScanPackFailedMessage(rc);
                    }
                    rc = (SPK_RC) ScanPackHelper.ScanPackLib.spk_close();
                    if(rc != SPK_RC.SPK_RC_OK)
                    {
                        this.ScanPackFailedMessage(rc);
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            try
            {
                this.SaveUserSettings(UserSet);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }

        }
        /// <summary>
        /// Runs in a fixed order: check the discovery service, restore or create settings, zero the
        /// park point, select the guide laser, build the bitmap helper, initialize the library,
        /// select the unit button, and only then subscribe to the discovery control. This way lock
        /// events cannot arrive before UserSet and the library exist.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // ServiceController throws when the named service does not exist. That goes to the
                // catch below and is logged as a warning rather than stopping the load.
                var sc = new ServiceController(BonjourServiceName);
                LogMsg(EventsLogBox, "Checking Ipg scanners discovery service status ...", EventsMsgType.Title);
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    LogMsg(EventsLogBox, "Ipg scanners discovery service is running!", EventsMsgType.Info);
                }
                else
                {
                    LogMsg(EventsLogBox, String.Format("Ipg scanners discovery service '{0}' is not running!",
                        BonjourServiceName), EventsMsgType.Fatal);
                    LogMsg(EventsLogBox, String.Format("Please restart '{0}' using 'Administrative tools'.\r\n",
                        BonjourServiceName), EventsMsgType.Info);
                }
            }
            catch (Exception ex)
            {
                LogMsg(EventsLogBox, String.Format("Error while checking Ipg scanners discovery service status ... {0}",
                    ex.Message), EventsMsgType.Warning);
            }


            //  Look for any user saved settings
            try
            {
                this.LogMsg(this.EventsLogBox, "Restoring user settings ...", EventsMsgType.Info);
                // RestoreUserSettings throws when the file under SPK_DATA_DIR cannot be opened or
                // parsed, which goes to the catch below. A file that deserializes to null takes
                // this branch instead. Both paths build the same defaults and save them at once.
                this.RestoreUserSettings(out this.UserSet);
                if (this.UserSet == null)
                {
                    this.UserSet = new UserSettings();
                    this.UserSet.GlobalUnits = UserUnits.meters;
                    //default settings
                    this.UserSet.Energy = 1e-4F;
                    // Defaults are in metres: a pitch of 1e-3 is 1 mm, and PagePitch starts equal
                    // to Pitch because LockPitch is on.
                    this.UserSet.Pitch = 1e-3F;
                    this.UserSet.Frequency = 1E-1F;
                    this.UserSet.Power = 100;
                    this.UserSet.PulseWidth = 0;
                    this.UserSet.Rotation = 0;
                    this.UserSet.Replicaiton = 1;
                    this.UserSet.RasterPixels = 100;
                    this.UserSet.PagePixels = 100;
                    this.UserSet.Invert = false;
                    this.UserSet.IsoGrid = false;
                    this.UserSet.WaitStart = false;
                    this.UserSet.LockPitch = true;
                    this.UserSet.PagePitch = this.UserSet.Pitch;

                    this.SaveUserSettings(this.UserSet);
                }
            }
            catch
            {
                // Same defaults as the branch above, used for a missing or unreadable settings
                // file.
                this.LogMsg(this.EventsLogBox, "Creating user defaults ...", EventsMsgType.Info);
                //default settings
                this.UserSet = new UserSettings();
                this.UserSet.GlobalUnits = UserUnits.meters;
                this.UserSet.Energy = 1e-4F;
                this.UserSet.Pitch = 1e-3F;
                this.UserSet.Frequency = 1E-1F;
                this.UserSet.Power = 100;
                this.UserSet.PulseWidth = 0;
                this.UserSet.Rotation = 0;
                this.UserSet.Replicaiton = 1;
                this.UserSet.RasterPixels = 100;
                this.UserSet.PagePixels = 100;
                this.UserSet.Invert = false;
                this.UserSet.IsoGrid = false;
                this.UserSet.WaitStart = false;
                this.UserSet.LockPitch = true;
                this.UserSet.PagePitch = this.UserSet.Pitch;

                this.SaveUserSettings(this.UserSet);
            }

            //Initializing Home position
            park_pt.x = 0.0f;
            park_pt.y = 0.0f;
            park_pt.z = 0.0f;

            // Checking the Guide button fires rdGuideLaser_CheckedChanged, so CurrLaser starts as
            // GuideLaser.
            rdGuideLaser.Checked = true;
            LogMsg(EventsLogBox, "Initializing Hershey fonts:", EventsMsgType.Info);
            try
            {
                // A failure building the bitmap helper is swallowed and leaves Image null.
                // chkInvertImage and butSelImage_Click check for null before using it.
                this.Image = new SPKPointsFromBitmap();
            }
            catch { }
            // No scanner is locked yet. InitScanPack(true) below relies on Sdh being 0 to return
            // OK after loading the library without touching a scanner.
            this.Sdh = 0;
            // Intialize Lab Library
            LogMsg(EventsLogBox, "Initializing LaserLib:", EventsMsgType.Title);
            SPK_RC rc = InitScanPack(true);
            
            if (rc != SPK_RC.SPK_RC_OK)
            {
                LogMsg(EventsLogBox, this.ScanPackFailedMessage(rc), EventsMsgType.Warning);
            }
            else
            {
                LogMsg(EventsLogBox, "LaserLib initialized successfully!", EventsMsgType.Info);
            }

            // InitScanPack(true) switches GlobalUnits to mm early on, so this normally checks the
            // mm button. Checking a button fires its handler, which calls SetUnits and
            // butApplyRaster_Click; with Sdh still 0, the latter only logs that no laser is
            // selected.
            switch (UserSet.GlobalUnits)
            {
                case UserUnits.meters:
                    rdMeters.Checked = true;
                    break;
                case UserUnits.mm:
                    rdMillimeters.Checked = true;
                    break;
                case UserUnits.inches:
                    rdInches.Checked = true;
                    break;
                case UserUnits.um:
                    rdUm.Checked = true;
                    break;
            }

            ScannerNameSelected = string.Empty;

            // subscribe to laserdiscoveryctrl events
            laserDiscoveryCtrl1.IpgScannerLocked += new EventHandler(laserDiscoveryCtrl1_IpgScannerLocked);
            // Handlers on one event run in subscription order. The locked handler above therefore
            // stores Sdh and Scanner_Name before butInitScanner_Click uses them to initialize the
            // scanner. Swapping these two lines would initialize with the previous handle.
            laserDiscoveryCtrl1.IpgScannerLocked += new EventHandler(butInitScanner_Click);
            
            laserDiscoveryCtrl1.IpgScannerUnLocked += new EventHandler(laserDiscoveryCtrl1_IpgScannerUnLocked);
            laserDiscoveryCtrl1.ScanPackError += new EventHandler(laserDiscoveryCtrl1_ScanPackError);
        }

        private void laserDiscoveryCtrl1_ScanPackError(object sender, EventArgs e)
        {
            // Other event argument types are ignored. The numeric error is cast to SPK_RC so that
            // its enum name is logged.
            var args = e as BelneDex.IpgScannerScanPackErrorEventArgs;
            if (args != null)
            {
                LogMsg(EventsLogBox, String.Format("Scanner: '{0}' reports: {1}.", args.ScannerName, ((ScanPackHelper.SPK_RC)args.ScanPackError).ToString()), EventsMsgType.Warning);
            }
        }

        private void laserDiscoveryCtrl1_IpgScannerUnLocked(object sender, EventArgs e)
        {
            var args = e as BelneDex.IpgScannerUnLockedEventArgs;
            if (args != null)
            {
                // Clearing the handle makes butApplyRaster_Click refuse to configure and
                // InitScanPack report the driver offline. Clearing initialized lets the next lock
                // start the poller and create polygon again.
                this.Sdh = 0;
                this.initialized = false;
                LogMsg(EventsLogBox, String.Format("Scanner '{0}' unlocked.", args.ScannerName), EventsMsgType.Info);
            }
        }
        private void laserDiscoveryCtrl1_IpgScannerLocked(object sender, EventArgs e)
        {
            var args = e as BelneDex.IpgScannerLockedEventArgs;
            if (args != null)
            {
                // The handle is stored before logging; the second lock handler,
                // butInitScanner_Click, reads it next.
                this.Sdh = args.SyncDomainHandle;
                this.Scanner_Name = args.ScannerName;
                LogMsg(EventsLogBox, String.Format("Scanner '{0}' is locked. Scanner sync domain handle '{1}'",
                    args.ScannerName, args.SyncDomainHandle), EventsMsgType.Warning);
            }
        }
        /// <summary>
        /// Starts one image output on a thread-pool worker. Both output buttons are disabled here
        /// on the UI thread and re-enabled in the worker's finally block, so the UI cannot start a
        /// second output while one runs.
        /// </summary>
        private void butOutputImage_Click(object sender, EventArgs e)
        {
            
            LogMsg(EventsLogBox, "Starting image output ...", EventsMsgType.Title);
            try
            {
                // The flag is reset under the same lock that the worker and the abort button use.
                lock (this)
                {
                    _abortOutput = false;
                }

                butOutputRasterImage.Enabled = false;
                butOutputRasters.Enabled = false;
                
                DisplayImageInfo ImageInfo = new DisplayImageInfo();
                ImageInfo.iPoints = this.Points;
                // The spinner's maximum is 10000 and it has no minimum set, so 0 is possible. A
                // count of 0 runs no passes, but the worker still starts the laser, shuts it down
                // and parks.
                ImageInfo.LoopCount = (int)this.numImageLoop.Value;
                
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(OutputImage),ImageInfo);
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, "Image output halted due to exception!\n" +x.Message, EventsMsgType.Fatal);
            }
        }
        /// <summary>
        /// Only Enter commits. The angle is stored in degrees and converted to radians when
        /// OutputImage builds the raster list. A bad entry shows the parse error and resets the
        /// stored angle to 0, while the box keeps its text.
        /// </summary>
        private void txtRotate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try 
                { 
                    UserSet.Rotation = (float)System.Convert.ToDouble(txtRotate.Text);    
                }
                catch (Exception x) 
                { 
                    MessageBox.Show(x.Message);
                    UserSet.Rotation = 0F;
                }
            }
        }

        /// <summary>
        /// Worker for image output. It reapplies settings, sizes a pixel grid to the scanner field,
        /// builds a RasterList from the selected bitmap file and sends it once per loop. Its
        /// finally block shuts the laser down, parks and re-enables the buttons on every exit path.
        /// </summary>
        private void OutputImage(object s)
        {
            string Result = "Image output completed!";

            try
            {
                //Apply Settings on the UI thread, which owns the boxes it reads and writes.
                this.Invoke((MethodInvoker)delegate()
                {
                    // Invoke waits for the UI thread, so UserSet holds the freshly applied values
                    // before the field size and pitch are read below.
                    this.butApplyRaster_Click(s, EventArgs.Empty);
                });
                ScanPackHelper.Linesegment_type fs = new ScanPackHelper.Linesegment_type();
                ScanPackLib.spk_get_field_size(this.Sdh, ref fs);
                // Grid dimensions are the field extent divided by the pixel pitch, truncated. A
                // field 100 units wide at Pitch 0.5 gives 200 columns.
                int xSize = (int)(Math.Abs(fs.End.x - fs.Start.x) / UserSet.Pitch);
                int ySize = (int)(Math.Abs(fs.End.y - fs.Start.y) / UserSet.Pitch);

                // Rotation is converted from degrees to radians here, so 90 becomes about 1.5708.
                RasterList raster = new RasterList(Image.ImageFileName, xSize, ySize, 
                                      UserSet.Invert, (float)(UserSet.Rotation * Math.PI / 180),
                                      UserSet.Pitch);

                DisplayImageInfo displayInfo = (DisplayImageInfo)s;
                int LoopCount = displayInfo.LoopCount;


                StartLaser();

                // Called after StartLaser and before the first pass; the abort button later calls
                // spk_exit_output on the same handle.
                ScanPackHelper.ScanPackLib.spk_clear_exit(this.Sdh);

                SPK_RC rc = SPK_RC.SPK_RC_OK;
                for (int i = 0; i < LoopCount; i++)
                {
                    // Invoke blocks until the UI thread has run the delegate, so the captured loop
                    // variable still holds this pass's index. The label shows it zero-based, 0 for
                    // the first pass.
                    this.Invoke((MethodInvoker)delegate()
                    {

                        lblImageProgress.Text = i.ToString();
                    });
                    // polygon is null when no scanner has been initialized. The resulting
                    // exception is logged by the catch below, and the finally block still runs.
                    polygon.Output(raster, true);
                    // Abort is checked after each pass except the last, since the loop ends after
                    // the last pass anyway.
                    if (i < LoopCount - 1)
                    {
                        lock (this)
                        {
                            if (_abortOutput)
                            {
                                Result = "Image output aborted by user!";
                                break;
                            }
                        }
                    }

                    if (rc != SPK_RC.SPK_RC_OK)
                    {
                        Result = "Image output halted. " + ScanPackFailedMessage(rc);
                        break;
                    }
                }
                // Returning still runs the finally block, which reports Result.
                return;
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, "Output halted due to exception!\n" + x.Message, EventsMsgType.Fatal);
            }
            finally
            {
                // Runs on completion, abort and exception alike: the laser is disabled and the
                // scanner is parked at park_pt.
                ShutdownLaser();
                ScanPackLib.spk_park(Sdh, park_rate, ref park_pt);
                // The window may be closed by now, and Invoke then throws.
                try
                {
                    // The image button comes back only when a bitmap is loaded; the raster button
                    // always comes back.
                    this.Invoke((MethodInvoker)delegate()
                    {
                        // Running on the UI thread
                        if (Image.Bmp != null)
                        {
                            butOutputRasterImage.Enabled = true;
                        }

                        butOutputRasters.Enabled = true;
                        lblImageProgress.Text = "";
                        LogMsg(EventsLogBox, Result, EventsMsgType.Title);
                    });
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Enables the abort button and hands the loop count to OutputRasters on a thread-pool
        /// worker. That worker reapplies the settings first and reads the spinner again on the UI
        /// thread.
        /// </summary>
        private void butOutputRasters_Click(object sender, EventArgs e)
        {
           
            LogMsg(EventsLogBox, "Starting Raster output ...", EventsMsgType.Title);
            try{
                DisplayVectorsInfo paramVectorsInfo = new DisplayVectorsInfo();
                paramVectorsInfo.LoopCount = (int)numLoopCount.Value;

                lock (this)
                {
                    _abortOutput = false;
                }

                butOutputRasters.Enabled = false;
                butOutputRasterImage.Enabled = false;
                butAbortOutput.Enabled = true;
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(OutputRasters), paramVectorsInfo);
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, "Vector output halted due to exception!\n" + x.Message, EventsMsgType.Fatal);
            }
        }
        /// <summary>
        /// Sets the abort flag that the workers read between passes, asks the library to exit the
        /// current output, then disables the laser. With negative replication OutputRasters leaves
        /// the laser enabled, and this handler is where it gets disabled.
        /// </summary>
        private void butAbortOutput_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                _abortOutput = true;
            }

            SPK_RC rc = ExitOutput();
            if (rc != SPK_RC.SPK_RC_OK)
            {
                LogMsg(EventsLogBox, "Failed to abort output! " + this.ScanPackFailedMessage(rc), EventsMsgType.Title);
            }

            ShutdownLaser();
        }

        /// <summary>
        /// The checkbox only stores the choice in UserSet; OutputImage passes it to RasterList.
        /// </summary>
        private void chkInvertImage_CheckedChanged(object sender, EventArgs e)
        {
            if (Image != null)
                UserSet.Invert = chkInvertImage.Checked;
        }
        /// <summary>
        /// Worker for raster output. Each pass sends PagePixels rasters of RasterPixels lit pixels,
        /// stacked in y around park_pt, optionally offset in x for IsoGrid. Tracking is reset
        /// between passes, abort is checked after each pass, and the finally block parks the
        /// scanner and restores the buttons.
        /// </summary>
        private void OutputRasters(object s)
        {
            string Result = "Raster output completed!";
            try
            {
                //Apply settings on the UI thread, which owns the boxes they are read from and
                //written to.
                DisplayVectorsInfo displayInfo = (DisplayVectorsInfo)s;
                this.Invoke((MethodInvoker)delegate()
                {
                    this.butApplyRaster_Click(s, EventArgs.Empty);
                    // The loop count is re-read here, on the thread that owns the spinner.
                    displayInfo.LoopCount = (int)numLoopCount.Value;
                });

                //start output
                // Pixels are packed one bit each into 32-bit words, plus one spare word. For
                // example, 100 pixels give 100/32 + 1 = 4 words (128 bits), and 64 pixels give 3
                // words.
                UInt32 wordcount = (uint)((UserSet.RasterPixels / 32) + 1);
                // Every bit is set, so every pixel of each raster is on.
                UInt32[] data = new UInt32[wordcount];
                //create raster data
                for (int i = 0; i < wordcount; i++)
                    data[i] = 0xffffffff;

                StartLaser();

                ScanPackHelper.ScanPackLib.spk_clear_exit(this.Sdh);

                SPK_RC rc = SPK_RC.SPK_RC_OK;
                int loop = displayInfo.LoopCount;
                // Each pass emits one raster per page row. The replication setting itself goes to
                // the library through ConfigRaster.
                int replication = UserSet.PagePixels;

                // Negative replication is the tooltip's -1 for infinite. A single raster is then
                // sent once, and the finally block leaves the laser on.
                if (UserSet.Replicaiton < 0)
                {
                    //need to stop continuous mode so change replication count
                    loop = 1;
                    replication = 1;
                }

                // This runs after the branch above, so with IsoGrid and one page pixel, two
                // rasters are sent in either mode.
                if (UserSet.IsoGrid && UserSet.PagePixels == 1)
                {
                    replication = 2;
                }
                for (int i = 0; i < loop; i++)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {

                        lbLoop.Text = i.ToString();
                    });
                    //for each N back-and-forth
                    ScanPackHelper.Point_3d_type loc = new ScanPackHelper.Point_3d_type();
                    // Row spacing factor: √2/2 ≈ 0.7071 for IsoGrid with positive replication, so
                    // rows are PagePitch × 0.7071 apart; otherwise 1.
                    float factor = 1;
                    if (UserSet.IsoGrid && UserSet.Replicaiton > 0)
                    {
                        factor = (float)(Math.Sqrt(2) / 2);
                    }

                    // With one page pixel and positive replication, both IsoGrid rasters go to the
                    // same y (factor 0) and differ only by their ±Pitch/4 x shift.
                    if (UserSet.IsoGrid && UserSet.PagePixels == 1 && UserSet.Replicaiton > 0)
                    {
                        replication = 2;
                        factor = 0;
                    }
                    // With WaitStart on, each pass first waits through polygon for the PLL
                    // up-to-speed event.
                    if (UserSet.WaitStart)
                    {
                        polygon.Wait(WaitEvent.PLL_UpToSpeed);
                    }
                    for (int j = 0; j < replication; j++)
                    {
                        loc = new ScanPackHelper.Point_3d_type();
                        // Rows are centred on y = 0. With replication 3, PagePitch 1 and factor 1,
                        // j = 0, 1, 2 gives y = -1, 0, 1. With factor 0.7071 the rows are at
                        // -0.7071, 0 and 0.7071.
                        loc.y = (j * UserSet.PagePitch *factor) - ((replication - 1) * factor * UserSet.PagePitch / 2.0f);
                        if(UserSet.IsoGrid)
                        {
                            // Even rows shift right by a quarter pitch and odd rows shift left,
                            // for example ±0.25 at Pitch 1, so neighbouring rows are offset by
                            // half a pitch.
                            if(j % 2 == 0)
                            {
                                loc.x = UserSet.Pitch / 4;
                            }
                            else
                            {
                                loc.x = -UserSet.Pitch / 4;
                            }
                        }
                        // The whole pattern is centred on park_pt; z comes from park_pt alone.
                        loc.x += park_pt.x;
                        loc.y += park_pt.y;
                        loc.z += park_pt.z;
                        // A failing raster stops this pass; the outer loop then sees rc and stops
                        // too.
                        rc = OutputRaster(loc, wordcount, data);

                        if (rc != SPK_RC.SPK_RC_OK)
                        {
                            Result = "Raster output halted. " + ScanPackFailedMessage(rc);
                            break;
                        }
                    }

                    this.Invoke((MethodInvoker) delegate()
                    {
                        lbLoop.Text = "";
                    });
                    // Tracking is reset between passes but not after the last one.
                    if (i < (displayInfo.LoopCount - 1))
                    {
                        ResetTracking();
                    }
                    // Abort is seen only here, once per pass, after all of that pass's rasters
                    // were sent.
                    lock (this)
                    {
                        if (_abortOutput)
                        {
                            Result = "Output aborted by user!";
                            break;
                        }
                    }

                    if (rc != SPK_RC.SPK_RC_OK)
                    {
                        Result = "Outpututput halted. " + ScanPackFailedMessage(rc);
                        break;
                    }
                }

                return;
            }
            catch
            {
                Result = "Raster output halted due to exception!";
            }
            finally
            {
                // With negative replication the laser is left enabled after this worker ends;
                // butAbortOutput_Click disables it.
                if (UserSet.Replicaiton >= 0)
                {
                    ShutdownLaser();
                }

                ScanPackLib.spk_park(Sdh, park_rate, ref park_pt);
                // The window may be closed by now, and Invoke then throws.
                try
                {
                    // Re-enables the abort button too, as well as the raster button and, when a
                    // bitmap is loaded, the image button.
                    this.Invoke((MethodInvoker)delegate()
                    {
                        // Running on the UI thread
                        butAbortOutput.Enabled = true;
                        butOutputRasters.Enabled = true;
                        if (Image.Bmp != null)
                        {
                            butOutputRasterImage.Enabled = true;
                        }
                        lbObjects.Text = "";
                        LogMsg(EventsLogBox, Result, EventsMsgType.Title);
                    });
                }
                catch (InvalidOperationException) { }
            }
        }
        /// <summary>
        /// A radio button change fires twice, once for the button being cleared and once for the
        /// one being checked. Only the checked call updates CurrLaser.
        /// </summary>
        private void rdGuideLaser_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                this.CurrLaser = Laser.GuideLaser;
            }
        }

        private void rdMainLaser_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                this.CurrLaser = Laser.MainLaser;
            }
        }

        private void rdTrace_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                this.CurrLaser = Laser.None;
            }
        }
        /// <summary>
        /// Converts Pitch out of the old units before GlobalUnits is overwritten, tells the library
        /// the new units, then reapplies the raster settings so the library receives values in
        /// those units.
        /// </summary>
        private void rdMeters_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                AdjustSettingsWhenUnitsChanged(UserUnits.meters);
                UserSet.GlobalUnits = UserUnits.meters;
                SPK_RC rc = (SPK_RC)ScanPackLib.SetUnits((uint)UserSet.GlobalUnits);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
                this.butApplyRaster_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same sequence as the metres handler, for millimetres.
        /// </summary>
        private void rdMillimeters_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                AdjustSettingsWhenUnitsChanged(UserUnits.mm);
                UserSet.GlobalUnits = UserUnits.mm;
                SPK_RC rc = (SPK_RC)ScanPackLib.SetUnits((uint)UserSet.GlobalUnits);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
                this.butApplyRaster_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same sequence as the metres handler, for micrometres.
        /// </summary>
        private void rdUm_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                AdjustSettingsWhenUnitsChanged(UserUnits.um);
                UserSet.GlobalUnits = UserUnits.um;
                SPK_RC rc = (SPK_RC)ScanPackLib.SetUnits((uint)UserSet.GlobalUnits);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
                this.butApplyRaster_Click(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Same sequence as the metres handler, for inches.
        /// </summary>
        private void rdInches_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                AdjustSettingsWhenUnitsChanged(UserUnits.inches);
                UserSet.GlobalUnits = UserUnits.inches;
               
                SPK_RC rc = (SPK_RC)ScanPackLib.SetUnits((uint)UserSet.GlobalUnits);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
                this.butApplyRaster_Click(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Enter in any raster box reapplies every setting, not just the edited one; other keys
        /// pass through unchanged.
        /// </summary>
        private void txtRaster_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    this.butApplyRaster_Click(sender, EventArgs.Empty);
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads every setting box into UserSet, clamps the pixel counts to the scanner field,
        /// sends the raster configuration with ConfigRaster and writes back the values returned in
        /// rcf, then refreshes the derived readouts. Many handlers and both output workers call it,
        /// and it touches the boxes, so it must run on the UI thread.
        /// </summary>
        private void butApplyRaster_Click(object sender, EventArgs e)
        {
            if (this.Sdh == 0)
            {
                LogMsg(EventsLogBox, "No ipg laser has been selected! Please select one!", EventsMsgType.Info);
                return;
            }
            try
            {
                LogMsg(EventsLogBox, "Setting Energy/Pitch/Relative Speed", EventsMsgType.Title);
                UserSet.Energy = (float)Convert.ToDouble(txtEnergy.Text);    
                UserSet.Pitch = (float)Convert.ToDouble(txtPitch.Text);
                UserSet.Frequency = (float)Convert.ToDouble(txtFrequency.Text);
                UserSet.Power = (float)Convert.ToDouble(txtPower.Text);
                UserSet.PulseWidth = (float)Convert.ToDouble(txtPulseWidth.Text);
                // Pixel and replication counts are parsed as doubles and truncated, so 100.9
                // becomes 100.
                UserSet.RasterPixels = (int)Convert.ToDouble(txtRasterPixels.Text);
                UserSet.PagePixels = (int)Convert.ToDouble(txtWidthPixels.Text);
                UserSet.Replicaiton = (int)Convert.ToDouble(txtPixelReplication.Text);
                UserSet.IsoGrid = checkBoxIsogrid.Checked;
                UserSet.WaitStart = checkBoxWaitStart.Checked;
                UserSet.LockPitch = checkBoxLockPitch.Checked;
                UserSet.PagePitch = (float)Convert.ToDouble(txtPagePitch.Text);
                // With LockPitch checked, the typed page pitch is replaced by the pixel pitch, and
                // the box is overwritten with it further down.
                if (UserSet.LockPitch)
                {
                    UserSet.PagePitch = UserSet.Pitch;
                }
                UserSet.Rotation = (float)Convert.ToDouble(txtRotate.Text);    
                UserSet.Invert = chkInvertImage.Checked;
                SPK_RC rc;
                float factor = 1;
                // IsoGrid rows are √2/2 of PagePitch apart, so the height check below uses that
                // compressed row spacing.
                if (UserSet.IsoGrid)
                {
                    factor = (float)(Math.Sqrt(2) / 2);
                }
        
                ScanPackHelper.Linesegment_type fs = new ScanPackHelper.Linesegment_type();
                ScanPackLib.spk_get_field_size(this.Sdh, ref fs);
                // A raster longer than the field is cut to fit: at Pitch 1 and a field 100 wide,
                // 150 pixels become 100.
                if (UserSet.RasterPixels * Math.Abs(UserSet.Pitch) > Math.Abs(fs.End.x - fs.Start.x))
                {
                    UserSet.RasterPixels = (int)(Math.Abs(fs.End.x - fs.Start.x) / Math.Abs(UserSet.Pitch));
                }

                // The page direction is clamped the same way. 200 page pixels at PagePitch 1 with
                // IsoGrid span 200 × 0.7071 ≈ 141.4; in a field 100 high they become (int)(100 /
                // 0.7071) = 141.
                if (UserSet.PagePixels * Math.Abs(UserSet.PagePitch)*factor > Math.Abs(fs.End.y - fs.Start.y))
                {
                    UserSet.PagePixels = (int)(Math.Abs(fs.End.y - fs.Start.y) / Math.Abs(UserSet.PagePitch* factor));
                }
                // Built fresh from UserSet on each apply. ConfigRaster takes it by ref, and the
                // energy, pitch, frequency, pulse width and power it holds afterwards are copied
                // back into UserSet and the boxes, whether or not the call succeeded.
                ScanPackHelper.ScanPackLib.Raster_Config rcf = new ScanPackLib.Raster_Config();
                rcf.PulseEnergy = UserSet.Energy;
                rcf.Pitch = UserSet.Pitch;
                rcf.Frequency = UserSet.Frequency;
                rcf.PulseWidth = UserSet.PulseWidth;
                rcf.Replication = UserSet.Replicaiton;
                rcf.Power = UserSet.Power;
                rcf.PixelCount = UserSet.RasterPixels;
                rcf.Replication = UserSet.Replicaiton;
                

                {
                    rc = (SPK_RC)ScanPackLib.ConfigRaster(this.Sdh, ref rcf);
                    if (rc == SPK_RC.SPK_RC_OK)
                    {
                        // A successful configuration clears any error icons on the form.
                        errorReport.Clear();
                        LogMsg(EventsLogBox, "Energy/Pitch/Relative Speed set successfully", EventsMsgType.Title);
                    }
                    else
                    {
                        LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                        LogMsg(EventsLogBox, "Correciton Energy/Pitch/Power/Frequency/PulseWidth Needed", EventsMsgType.Warning);
                    }

                    UserSet.Energy = rcf.PulseEnergy;
                    UserSet.Pitch = rcf.Pitch;
                    UserSet.Frequency = rcf.Frequency;
                    UserSet.PulseWidth = rcf.PulseWidth;
                    UserSet.Power = rcf.Power;
                    txtEnergy.Text = UserSet.Energy.ToString();
                    txtPitch.Text = UserSet.Pitch.ToString();
                    txtFrequency.Text = String.Format("{0}", UserSet.Frequency);
                    txtPower.Text = UserSet.Power.ToString();
                    txtPulseWidth.Text = UserSet.PulseWidth.ToString();
                    
                }

                // The clamped counts and the page pitch are shown back, so the boxes match what
                // was applied.
                txtPagePitch.Text = UserSet.PagePitch.ToString();
                txtRasterPixels.Text = UserSet.RasterPixels.ToString();
                txtWidthPixels.Text = UserSet.PagePixels.ToString();
                // The RPM, rasters per minute, fluence and velocity readouts are derived from the
                // configuration as the library returned it.
                DisplayInfo(ref rcf);
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, "Failure to set Energy/Pitch/Relative Speed!", EventsMsgType.Fatal);
                LogMsg(EventsLogBox, x.Message, EventsMsgType.Fatal);
            }
        }

        /// <summary>
        /// Rescales only Pitch from the current GlobalUnits to setUnit, shows it in the pitch box
        /// and records the new unit. When the unit is unchanged it returns before touching the box.
        /// </summary>
        private void AdjustSettingsWhenUnitsChanged(UserUnits setUnit)
        {
            if (UserSet.GlobalUnits == setUnit) { return; }
            switch (UserSet.GlobalUnits)
            {
                case UserUnits.meters:
                    if (setUnit == UserUnits.mm)
                    {
                        // Metres to millimetres: 0.001 × 1000 = 1.
                        UserSet.Pitch *= mmInMeter;
                    }
                    if (setUnit == UserUnits.inches)
                    {
                        UserSet.Pitch *= inchesInMeter;
                    }
                    if (setUnit == UserUnits.um)
                    {
                        // Metres to micrometres: 0.001 × 1000 × 1000 = 1000.
                        UserSet.Pitch = UserSet.Pitch * mmInMeter * umInmm;
                    }
                    break;

                case UserUnits.mm:
                    if (setUnit == UserUnits.meters)
                    {
                        UserSet.Pitch *= metersInmm;
                    }
                    if (setUnit == UserUnits.um)
                    {
                        UserSet.Pitch *= umInmm;
                    }
                    if (setUnit == UserUnits.inches)
                    {
                        // Millimetres to inches: 1 × 0.03937008 ≈ 0.03937.
                        UserSet.Pitch *= inchesInmm;
                    }
                    break;
                case UserUnits.inches:
                    if (setUnit == UserUnits.meters)
                    {
                        UserSet.Pitch *= metersInInch;
                    }
                    if (setUnit == UserUnits.mm)
                    {
                        UserSet.Pitch *= mmInInch;
                    }
                    if (setUnit == UserUnits.um)
                    {
                        // Inches to micrometres: 1 × 25.4 × 1000 = 25400.
                        UserSet.Pitch = UserSet.Pitch * mmInInch * umInmm;
                    }
                    break;
                case UserUnits.um:
                    if (setUnit == UserUnits.meters)
                    {
                        // Micrometres to metres: 1000 × 1e-6 = 0.001.
                        UserSet.Pitch *= metersInum;
                    }
                    if (setUnit == UserUnits.mm)
                    {
                        UserSet.Pitch *= mmInum;
                    }
                    if (setUnit == UserUnits.inches)
                    {
                        UserSet.Pitch *= inchesInum;
                    }
                    break;
                default:
                    break;
            }
            txtPitch.Text = String.Format("{0}", UserSet.Pitch);  
            UserSet.GlobalUnits = setUnit;
        }
        /// <summary>
        /// Enables the source matching CurrLaser; None still calls EnableLaser with the off
        /// selection. The method returns nothing, so a failure shows only in the log and the caller
        /// goes on to output.
        /// </summary>
        private void StartLaser()
        {
            SPK_RC rc;
            try
            {
                switch (CurrLaser)
                {
                    case Laser.MainLaser:
                        LogMsg(EventsLogBox, "Starting main laser...", EventsMsgType.Title);
                        rc = (SPK_RC)ScanPackHelper.ScanPackLib.EnableLaser(this.Sdh,
                                ScanPackLib.LASER_SELECT.LASER_SELECT_Q);
                        if(rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                            return;
                        }
                        LogMsg(EventsLogBox, "Main laser started!", EventsMsgType.Info);
                        break;
                    case Laser.GuideLaser:
                        LogMsg(EventsLogBox, "Starting guide laser...", EventsMsgType.Title);
                        rc = (SPK_RC) ScanPackHelper.ScanPackLib.EnableLaser(this.Sdh,
                                ScanPackLib.LASER_SELECT.LASER_SELECT_A);
                        if(rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                            return;
                        }
                        LogMsg(EventsLogBox, "Guide laser started!", EventsMsgType.Info);
                        break;
                    case Laser.None:
                        LogMsg(EventsLogBox, "No Laser Will be used...", EventsMsgType.Title);
                        rc = (SPK_RC)ScanPackHelper.ScanPackLib.EnableLaser(this.Sdh,
                                ScanPackLib.LASER_SELECT.LASER_SELECT_OFF);
                        if(rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                            return;
                        }
                        LogMsg(EventsLogBox, "Laser Off!", EventsMsgType.Info);
                        break;
                }
            }
            catch (Exception x)
            {
                rc = SPK_RC.SPK_RC_FAIL;
                LogMsg(EventsLogBox, "StartLaser failed due to exception!\n" + x.Message, EventsMsgType.Fatal);
                LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Fatal);
            }
        }
        /// <summary>
        /// Disables the laser when CurrLaser is Main, Guide or Focus. With CurrLaser set to None,
        /// no library call is made.
        /// </summary>
        private void ShutdownLaser()
        {
            SPK_RC rc;
            try
            {
                switch (CurrLaser)
                {
                    case Laser.MainLaser:
                        LogMsg(EventsLogBox, "Shutting down main laser...", EventsMsgType.Title);
                        rc = (SPK_RC) ScanPackHelper.ScanPackLib.DisableLaser(this.Sdh);
                        if (rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                        }
                        else
                        {
                            LogMsg(EventsLogBox, "Main laser shut down!", EventsMsgType.Info);
                        }
                        break;
                    case Laser.GuideLaser:
                        LogMsg(EventsLogBox, "Shutting down guide laser...", EventsMsgType.Title);
                        rc = (SPK_RC) ScanPackHelper.ScanPackLib.DisableLaser(this.Sdh);
                        if (rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                        }
                        else
                        {
                            LogMsg(EventsLogBox, "Guide laser shut down!", EventsMsgType.Info);
                        }
                        break;
                    case Laser.Focus:
                        LogMsg(EventsLogBox, "Shutting down focus laser...", EventsMsgType.Title);
                        rc = (SPK_RC) ScanPackHelper.ScanPackLib.DisableLaser(this.Sdh);
                        if (rc != SPK_RC.SPK_RC_OK)
                        {
                            LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                        }
                        else
                        {
                            LogMsg(EventsLogBox, "Focus laser shut down!", EventsMsgType.Info);
                        }
                        break;
                }
            }
            catch (Exception x)
            {
                rc = SPK_RC.SPK_RC_FAIL;
                LogMsg(EventsLogBox, "ShutdownLaser failed due to exception!\n"+x.Message, EventsMsgType.Fatal);
                LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Fatal);
            }
        }
        /// <summary>
        /// Brings the library and the locked scanner to a usable state and returns the code of the
        /// first failing step. The startup call loads the library. Later calls from
        /// butInitScanner_Click skip that, set the units, and with a handle initialize the scanner,
        /// fill the setting boxes and read the model and serial number.
        /// </summary>
        private SPK_RC InitScanPack(bool first_call = false)
        {
            try
            {

                SPK_RC rc;
                if (first_call)
                {
                    LogMsg(EventsLogBox, "Initializing LaserLib...", EventsMsgType.Info);
                    // On the first call, units are forced to mm, with the pitch converted, before the
                    // library is loaded and before SetUnits runs.
                    AdjustSettingsWhenUnitsChanged(UserUnits.mm);
                    // A failure here returns at once, so the units and scanner steps below do not
                    // run.
                    rc = (SPK_RC)ScanPackLib.InitLaserLIB();
                    if (rc != SPK_RC.SPK_RC_OK)
                    {
                        return rc;
                    }
                    LogMsg(EventsLogBox, "LaserLib initialized", EventsMsgType.Info);
                }

                try
                {
                    // Units are sent on each call, so the library matches GlobalUnits after every
                    // initialization.
                    rc = (SPK_RC)ScanPackLib.SetUnits((uint)this.UserSet.GlobalUnits);
                    if (rc != SPK_RC.SPK_RC_OK)
                    {
                         return rc;
                    }
                }
                catch (Exception x)
                {
                    LogMsg(EventsLogBox, x.Message, EventsMsgType.Fatal);
                    return SPK_RC.SPK_RC_FAIL;
                }

                //Checking if exists target stage specific configuration folder
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                              + Path.DirectorySeparatorChar + "ZALMETO" + Path.DirectorySeparatorChar + "Scanpack" +
                              Path.DirectorySeparatorChar +
                              this.Scanner_Name + Path.DirectorySeparatorChar;
                // A missing per-scanner configuration folder under the common application data
                // directory is only logged, and initialization continues.
                if (!Directory.Exists(path))
                {
                    LogMsg(EventsLogBox, "Warning: Required configuration folder not found, "+ path, EventsMsgType.Warning);
                }

                // With no handle yet, the startup call counts as success, while a call from the
                // init button reports the driver offline.
                if (this.Sdh == 0)
                {
                    if (first_call)
                        return SPK_RC.SPK_RC_OK;
                    return SPK_RC.SPK_RC_DRIVER_OFFLINE;
                }

                rc = (SPK_RC)ScanPackLib.InitScanner(Sdh);

                // The poller and the Scanner wrapper are created once per lock; initialized stays
                // true until the unlock handler clears it.
                if ((rc == SPK_RC.SPK_RC_OK) &&
                    (Sdh != 0) &&
                    !initialized)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StatusLights));
                    initialized = true;
                    polygon = new Scanner(Sdh);
                }

                if(rc != SPK_RC.SPK_RC_OK)
                {
                    return rc;
                }

                //
                // Set starting values for raster and power settings.
                //
                {
                    // The boxes are filled from UserSet, so that butApplyRaster_Click, which reads
                    // them, sends the restored values to the scanner.
                    LogMsg(EventsLogBox, "Check Vector Config after return from InitScanner", EventsMsgType.Title);
                    txtEnergy.Text = String.Format("{0}", UserSet.Energy);
                    txtPitch.Text = String.Format("{0}", UserSet.Pitch);
                    txtRotate.Text = String.Format("{0}", UserSet.Rotation);
                    txtPixelReplication.Text = String.Format("{0}", UserSet.Replicaiton);
                    
                    txtPower.Text = String.Format("{0}", UserSet.Power);
                    txtFrequency.Text = String.Format("{0}", UserSet.Frequency);
                    txtRasterPixels.Text = String.Format("{0}", UserSet.RasterPixels);
                    txtWidthPixels.Text = String.Format("{0}", UserSet.PagePixels);
                    txtPulseWidth.Text = String.Format("{0}", UserSet.PulseWidth);
                    checkBoxIsogrid.Checked = UserSet.IsoGrid;
                    chkInvertImage.Checked = UserSet.Invert;
                    checkBoxWaitStart.Checked = UserSet.WaitStart;

                    txtPagePitch.Text = String.Format("{0}", UserSet.PagePitch);
                    checkBoxLockPitch.Checked = UserSet.LockPitch;

                }

                laserDescr = new LaserDescription();
                // The description is read only after the boxes are filled, so a failure here still
                // leaves them populated.
                rc = (SPK_RC) ScanPackLib.GetLaserDescription(this.Sdh, out this.laserDescr);

                if(rc != SPK_RC.SPK_RC_OK)
                {
                    return rc;
                }
                txtModel.Text = laserDescr.Model;
                txtSN.Text = laserDescr.SN;

                if (rc != SPK_RC.SPK_RC_OK)
                {
                    return rc;
                }
                return SPK_RC.SPK_RC_OK;
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, x.Message, EventsMsgType.Fatal);
                return SPK_RC.SPK_RC_FAIL;
            }
        }


        /// <summary>
        /// Formats the SPK_RC enum name, or its number when it has no name, into one log line.
        /// </summary>
        private string ScanPackFailedMessage(SPK_RC rc)
        {
            return String.Format("ScanPack failed with error code: {0}", rc);
        }
        /// <summary>
        /// Callable from any thread: the append is queued to the UI thread with BeginInvoke, and
        /// the caller does not wait. Any failure to queue, such as after the window handle is gone,
        /// is swallowed and the line is lost.
        /// </summary>
        private void LogMsg(RichTextBox rtb, string msg, EventsMsgType msgType)
        {
            try
            {
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    // The selection colour is set before appending so the new text takes it, then
                    // restored. Moving the caret to the end keeps the newest line in view.
                    Color oldColor = rtb.SelectionColor;

                    switch (msgType)
                    {
                        case EventsMsgType.Title:
                            rtb.SelectionColor = Color.Green;
                            break;
                        case EventsMsgType.Info:
                            rtb.SelectionColor = Color.Black;
                            break;
                        case EventsMsgType.Warning:
                            rtb.SelectionColor = Color.Maroon;
                            break;
                        case EventsMsgType.Fatal:
                            rtb.SelectionColor = Color.Red;
                            break;
                        default:
                            rtb.SelectionColor = Color.Maroon;
                            break;
                    }

                    rtb.AppendText(msg);
                    rtb.AppendText(Environment.NewLine);

                    rtb.SelectionLength = 0;
                    rtb.SelectionStart = rtb.Text.Length;
                    rtb.ScrollToCaret();
                    rtb.SelectionColor = oldColor;
                });
            }
            catch { }
        }
        /// <summary>
        /// Sends one raster of wordcount 32-bit words, one bit per pixel, at location on the locked
        /// handle.
        /// </summary>
        public ScanPackHelper.SPK_RC OutputRaster(ScanPackHelper.Point_3d_type location, UInt32 wordcount, UInt32[] data)
        {
            return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_output_raster(this.Sdh, ref location, wordcount, data);
        }
        public ScanPackHelper.SPK_RC OutputPoints(Point_3d_type[] values)
        {
            // After sending, spk_wait is called with 0 before returning; the result returned is
            // the one from the output call, not from the wait.
            uint rc = ScanPackLib.spk_output_points(this.Sdh, values, values.Length);
            ScanPackLib.spk_wait(Sdh, 0.0f);
            return (ScanPackHelper.SPK_RC)rc;
        }

        /// <summary>
        /// Used by the abort button and by form closing.
        /// </summary>
        public ScanPackHelper.SPK_RC ExitOutput()
        {
            return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_exit_output(this.Sdh);
        }
        public ScanPackHelper.SPK_RC AbortOutput()
        {
            return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_abort_output(this.Sdh);
        }

        /// <summary>
        /// OutputRasters calls this between passes.
        /// </summary>
        public ScanPackHelper.SPK_RC ResetTracking()
        {
            return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_reset_tracking(this.Sdh);
        }

        /// <summary>
        /// Turns a status structure into a two-column Name/Value table. It serializes the structure
        /// to Config_VectorPoint_Status.xml in the current directory and reads back the root's
        /// child elements, one row each. Any failure is swallowed: before the table is created the
        /// result is null, and after that it holds the rows added so far.
        /// </summary>
        public DataTable ConvertInternalStatus2NameValueTable(ScanPackHelper.ScanPackLib.Config_Status rep)
        {
            DataTable dtRetVal = null;
            try
            {

                //  Serialize the internal structure to XML
                System.Xml.Serialization.XmlSerializer serializer 
                    = new System.Xml.Serialization.XmlSerializer(typeof(ScanPackHelper.ScanPackLib.Config_Status));

                using (System.IO.TextWriter tw = new System.IO.StreamWriter("Config_VectorPoint_Status.xml"))
                {
                    serializer.Serialize(tw, rep);
                    tw.Close();
                }

                dtRetVal = new DataTable();
                dtRetVal.Columns.AddRange(new DataColumn[] { new DataColumn("Name", typeof(System.String)), new DataColumn("Value", typeof(System.String)) });

                System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Load("Config_VectorPoint_Status.xml");
                
                foreach(var element in xmlDoc.Root.Elements())
                {
                    DataRow dr = dtRetVal.NewRow();

                    dr["Name"] = element.Name;
                    dr["Value"] = element.Value;

                    dtRetVal.Rows.Add(dr);
                }
            }
            catch { }


            return dtRetVal;
        }

        /// <summary>
        /// Reads the work-to-actuator transform and the polygon parameters from the library and
        /// computes the raster readouts from the applied configuration. Any library or formatting
        /// failure is swallowed and leaves the boxes as they were.
        /// </summary>
        public void DisplayInfo(ref ScanPackHelper.ScanPackLib.Raster_Config data)
        {
            try
            {
                ScanPackHelper.Xform_3d_type xform_W2A = new ScanPackHelper.Xform_3d_type();
                ScanPackHelper.ScanPackLib.spk_get_work_2_actuator_xform(this.Sdh, ref xform_W2A);

                ScanPackHelper.ScanPackLib.Polygon_params_type pt = new ScanPackLib.Polygon_params_type();
                ScanPackLib.spk_get_polygon_parameters(this.Sdh, ref pt);

                // With a zero Xx, the readouts keep their previous values.
                if (xform_W2A.Xx != 0)
                {
                    // Example: Pitch 0.01, Frequency 1000 and Xx 1 give 60 × 0.01 × 1000 × 1 /
                    // 6.2832 ≈ 95.5, shown truncated as 95.
                    float RPM = (float)(60 * data.Pitch * data.Frequency * xform_W2A.Xx / (2 * Math.PI));
                    // The unrounded RPM is used, so 95.5 with 8 facets gives about 763.9, shown as
                    // 763.
                    float rasPerMin = RPM * pt.FacetCount;
                    // Pulse energy divided by pitch squared: 1e-4 / 0.01 / 0.01 = 1.
                    float fluence = data.PulseEnergy / data.Pitch / data.Pitch;
                    // Pitch times pulse frequency: 0.01 × 1000 = 10.
                    float velocity = data.Pitch * data.Frequency;
                    txtRPM.Text = String.Format("{0}", (int)RPM);
                    txtRastPerMin.Text = String.Format("{0}", (int)rasPerMin);
                    txtFluence.Text = String.Format("{0}", fluence);
                    txtVelocity.Text = String.Format("{0}", velocity);

                }
            }
            catch { }

        }
        /// <summary>
        /// Swallows anything SerializeUserSettings lets through; that method already logs its own
        /// errors.
        /// </summary>
        private void SaveUserSettings(UserSettings uset)
        {
            try
            {
                this.SerializeUserSettings(uset);
            }
            catch { }
        }
        /// <summary>
        /// Reads SavedPolygonUserSettings.xml from the directory named by SPK_DATA_DIR. A missing
        /// file or bad XML throws to the caller, which falls back to defaults.
        /// </summary>
        private void RestoreUserSettings(out UserSettings uset)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));

            using (Stream stream = new FileStream(Environment.GetEnvironmentVariable("SPK_DATA_DIR")
                                                  + Path.DirectorySeparatorChar + "SavedPolygonUserSettings.xml", FileMode.Open))
            {
                uset = (UserSettings)serializer.Deserialize(stream);
            }
        }
        /// <summary>
        /// Overwrites the same file RestoreUserSettings reads, and logs any write failure.
        /// </summary>
        private void SerializeUserSettings(UserSettings uset)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));

                using (TextWriter tw = new StreamWriter( Environment.GetEnvironmentVariable("SPK_DATA_DIR")
                                                         + Path.DirectorySeparatorChar + "SavedPolygonUserSettings.xml"))
                {
                    serializer.Serialize(tw, uset);
                }
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, x.Message, EventsMsgType.Title);
            }
        }

        /// <summary>
        /// Loads the chosen .bmp into the bitmap helper and shows it zoomed to fit. The image
        /// output button is enabled only when the helper produced a bitmap.
        /// </summary>
        private void butSelImage_Click(object sender, EventArgs e)
        {
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (Image != null)
                {
                    Image.ImageFileName = openFileDlg.FileName;
                    Image.SetBitmap();
                    if (Image.Bmp != null)
                    {
                        picBox.Image = Image.Bmp;
                        picBox.SizeMode = PictureBoxSizeMode.Zoom;
                        this.butOutputRasterImage.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switches on the source selected by LASER_SELECT_A for the locked handle.
        /// </summary>
        private void rdGuideOn_CheckedChanged(object sender, EventArgs e)
        {
            ScanPackLib.TurnOnLaser(this.Sdh, ScanPackLib.LASER_SELECT.LASER_SELECT_A);
        }

        /// <summary>
        /// Switches the laser off for the locked handle.
        /// </summary>
        private void rdGuidOff_CheckedChanged(object sender, EventArgs e)
        {
            ScanPackLib.TurnOffLaser(this.Sdh);
        }

        /// <summary>
        /// On the checked call only, switches on the LASER_SELECT_L source and logs a failing
        /// return code.
        /// </summary>
        private void FocusOn_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                SPK_RC rc = (SPK_RC) ScanPackLib.TurnOnLaser(this.Sdh, ScanPackLib.LASER_SELECT.LASER_SELECT_L);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
            }
        }

        /// <summary>
        /// On the checked call only, switches on the LASER_SELECT_Q source, the same selection
        /// StartLaser uses for the main laser, and logs a failing return code.
        /// </summary>
        private void MainOn_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                SPK_RC rc = (SPK_RC) ScanPackLib.TurnOnLaser(this.Sdh, ScanPackLib.LASER_SELECT.LASER_SELECT_Q);
                if (rc != SPK_RC.SPK_RC_OK)
                {
                    LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
                }
            }
        }

        /// <summary>
        /// Switches on the LASER_SELECT_F source for the locked handle.
        /// </summary>
        private void FocusOnly_CheckedChanged(object sender, EventArgs e)
        {
            ScanPackLib.TurnOnLaser(this.Sdh, ScanPackLib.LASER_SELECT.LASER_SELECT_F);
        }

        /// <summary>
        /// Switches on the LASER_SELECT_A_ONLY source for the locked handle.
        /// </summary>
        private void GuideOnly_CheckedChanged(object sender, EventArgs e)
        {
            ScanPackLib.TurnOnLaser(this.Sdh, ScanPackLib.LASER_SELECT.LASER_SELECT_A_ONLY);
        }

        /// <summary>
        /// Background poller started once per lock by InitScanPack. Every 50 ms it reads the sync
        /// domain status and mirrors the flags and the pending object count into the Misc
        /// checkboxes. It runs until a status read fails or an Invoke throws, for example once the
        /// window is closed, and then logs why it stopped.
        /// </summary>
        private void StatusLights(object s)
        {
            string Result = "Status Lights Started...";
            try
            {
                ScanPackLib.Bridge_status_t bridgeStatus;

                this.Invoke((MethodInvoker) delegate()
                                                {
                                                    LogMsg(EventsLogBox, Result, EventsMsgType.Title);
                                                });
                bridgeStatus = new ScanPackLib.Bridge_status_t();
                while (true)
                {
                    System.Threading.Thread.Sleep(50);
                    SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_status(this.Sdh, ref bridgeStatus);
                    if (rc != SPK_RC.SPK_RC_OK)
                        throw new Exception("Failed to get bridge status from ScanPack!");
                    this.Invoke((MethodInvoker)delegate()
                        {
                            // Bit value 4 of WaitEventStatus drives the WaitingForStart box; the
                            // other boxes use named EventStatusFlags bits of EventStatus.
                            if ((bridgeStatus.WaitEventStatus & 4) > 0)
                            {
                                this.checkBoxWaitingForStart.Checked = true;
                            }
                            else
                            {
                                this.checkBoxWaitingForStart.Checked = false;
                            }

                            if ((bridgeStatus.EventStatus & (UInt32)EventStatusFlags.PLL_UP_TO_SPEED) > 0)
                            {
                                this.checkBoxUpToSpeed.Checked = true;
                            }
                            else
                            {
                                this.checkBoxUpToSpeed.Checked = false;
                            }
                            if ((bridgeStatus.EventStatus & (UInt32)EventStatusFlags.PLL_LOCKED) > 0)
                            {
                                this.checkBoxPllLocked.Checked = true;
                            }
                            else
                            {
                                this.checkBoxPllLocked.Checked = false;
                            }
                            if ((bridgeStatus.EventStatus & (UInt32)EventStatusFlags.RASTER_DONE) > 0)
                            {
                                this.checkBoxRasterDone.Checked = true;
                            }
                            else
                            {
                                this.checkBoxRasterDone.Checked = false;
                            }
                            lbObjects.Text = bridgeStatus.OutObjectCount.ToString();
                        });
                }
            }
            catch (Exception x)
            {
                Result = "Status Light halted due to Exception: " + x.Message;
            }
            finally
            {
                // The window may be closed by now; LogMsg then drops the line.
                LogMsg(EventsLogBox, Result, EventsMsgType.Title);
            }
        }

        /// <summary>
        /// Worker that logs one line of bridge status each time the job event is signalled. It
        /// disables the start button and enables the stop button while it runs, and closes the wait
        /// handle it was given when it ends.
        /// </summary>
        private void MonitorJobStatus(object s)
        {

            string Result = "Job Monitoring Started...";
            try
            {
                ScanPackLib.Bridge_status_t bridgeStatus;
                WaitHandle jobEventHandle = (WaitHandle) s;

                this.Invoke((MethodInvoker) delegate()
                                                {
                                                    StartJobMonitoring.Enabled = false;
                                                    StopJobMonitoring.Enabled = true;
                                                    LogMsg(EventsLogBox, Result, EventsMsgType.Title);
                                                });


                bridgeStatus = new ScanPackLib.Bridge_status_t();
                // An initial status read must succeed, or the worker stops before entering the
                // wait loop.
                SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_status(this.Sdh, ref bridgeStatus);
                if (rc != SPK_RC.SPK_RC_OK)
                    throw new Exception("Failed to get bridge status from ScanPack!");

                while (true)
                {
                    lock (this)
                    {
                        if (!_monitor_job_status)
                            break;
                    }

                    // WaitOne blocks with no timeout until the library signals the job event or
                    // the stop button sets it. After the stop signal, one more status line is
                    // logged before the flag check ends the loop.
                    if (jobEventHandle.WaitOne())
                    {
                        rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_status(this.Sdh, ref bridgeStatus);
                        if (rc != SPK_RC.SPK_RC_OK)
                            throw new Exception("Failed to get bridge status from ScanPack!");
                        this.Invoke((MethodInvoker)delegate()
                        {
                            // Counters and flags are printed in hexadecimal with the X format; the
                            // job ID, object count and stalled state are printed as plain values.
                            string str = String.Format("Bridge Status: OutJobID = {0}, OutObjectCount = {1}, OutStalled = {2}, OutByteCount = 0x{3:X}, EventStatus = 0x{4:X}, LastIssuedObjectID = 0x{5:X}, ObjectID = 0x{6:X}, FrameCount = 0x{7:X}, FrameID = 0x{8:X}",
                                   bridgeStatus.JobID, bridgeStatus.OutObjectCount, bridgeStatus.OutStalled,
                                   bridgeStatus.OutByteCount, bridgeStatus.EventStatus, bridgeStatus.IssuedObjectID, bridgeStatus.ObjectID,
                                   bridgeStatus.OutFrameCount, bridgeStatus.FrameID);

                            LogMsg(EventsLogBox,str, EventsMsgType.Title);

                        });
                    }
                }

                Result = "Job Monitoring halted at user command!";

            }
            catch (Exception x)
            {
                Result = "Job Monitoring halted due to Exception: " + x.Message;
            }
            finally
            {
                // The window may be closed by now, and Invoke then throws.
                try
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        StopJobMonitoring.Enabled = false;
                        StartJobMonitoring.Enabled = true;
                        LogMsg(EventsLogBox, Result, EventsMsgType.Title);
                    });
                }
                catch (InvalidOperationException) { }
                ((WaitHandle) s).Close();
            }
        }

        /// <summary>
        /// Gets the native job event from the library, wraps it in a WaitHandle, raises the
        /// monitoring flag and starts MonitorJobStatus with that handle. A failure to get the event
        /// is logged and no worker starts.
        /// </summary>
        private void StartJobMonitoring_Click(object sender, EventArgs e)
        {
            try
            {
                UInt32 jobEvent = 0;
                SPK_RC rc = (SPK_RC)ScanPackLib.GetJobEventHandle(this.Sdh, ref jobEvent);
                if (rc != SPK_RC.SPK_RC_OK)
                    throw new Exception("Failed to get Job Event Handle from ScanPack!");

                WaitHandle jobEventHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
                // This wraps the native event from GetJobEventHandle in place of the event created
                // just above, which is closed first. With ownsHandle true, the native handle is
                // closed when MonitorJobStatus closes the wrapper at its end.
                jobEventHandle.SafeWaitHandle.Dispose();
                jobEventHandle.SafeWaitHandle = new SafeWaitHandle(new IntPtr(jobEvent), true);
                // Kept so that the stop button can signal the same handle.
                _jobEventHandle = jobEventHandle;

                lock (this)
                {
                    _monitor_job_status = true;
                }

                ThreadPool.QueueUserWorkItem(new WaitCallback(MonitorJobStatus), jobEventHandle);
            }
            catch (Exception x)
            {
                LogMsg(EventsLogBox, x.Message, EventsMsgType.Fatal);
            }
        }

        /// <summary>
        /// Clears the flag first, then sets the event, so a worker blocked in WaitOne wakes and
        /// sees the cleared flag. The stop button is enabled only by a running MonitorJobStatus, so
        /// _jobEventHandle is set by then.
        /// </summary>
        private void StopJobMonitoring_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                _monitor_job_status = false;
            }

            ((EventWaitHandle) _jobEventHandle).Set();
        }


        /// <summary>
        /// Holds the latest job event wrapper as object; StopJobMonitoring_Click casts it back to
        /// EventWaitHandle.
        /// </summary>
        private object _jobEventHandle;
        /// <summary>
        /// Runs both as the button handler and as the second lock handler. It initializes the
        /// scanner, reapplies the raster settings, then enables the raster output button, and the
        /// image button only when a bitmap is loaded.
        /// </summary>
        private void butInitScanner_Click(object sender, EventArgs e)
        {
            SPK_RC rc = this.InitScanPack(false);
            if (rc != SPK_RC.SPK_RC_OK)
            {
                LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
            }
            else
            {
                LogMsg(EventsLogBox, "ScanPack initialized successfully!", EventsMsgType.Info);
            }

            butApplyRaster_Click(sender, e);

            // Image is read without a null check; this button handler depends on Form1_Load having
            // created the bitmap helper.
            if (Image.Bmp != null)
            {
                this.butOutputRasterImage.Enabled = true;    
            }

            butOutputRasters.Enabled = true;
        }

        /// <summary>
        /// Empty handler; entering this group box does nothing extra.
        /// </summary>
        private void groupBox9_Enter(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dgvScanners_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler wired to the log group box's Enter event in the designer.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks the library to move the stage to x = 0, y = 0 for the locked handle, passing pt by
        /// ref. A failing return code is logged.
        /// </summary>
        private void buttonGoToOrigin_Click(object sender, EventArgs e)
        {
            ScanPackHelper.SPK_RC rc;
            float x = 0;
            float y = 0;
            ScanPackHelper.Point_3d_type pt = new Point_3d_type();
            rc = (SPK_RC) ScanPackLib.spk_move_stage(this.Sdh, x, y, ref pt);
            if (rc != SPK_RC.SPK_RC_OK)
            {
                LogMsg(EventsLogBox, ScanPackFailedMessage(rc), EventsMsgType.Warning);
            }
        }
    }
}
