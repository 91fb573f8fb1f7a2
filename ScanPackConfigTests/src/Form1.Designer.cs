namespace ScanPackConfigTests
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.butOutputRasters = new System.Windows.Forms.Button();
            this.lbObjects = new System.Windows.Forms.Label();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxScannerList = new System.Windows.Forms.GroupBox();
            this.laserDiscoveryCtrl1 = new BelneDex.LaserDiscoveryCtrl();
            this.butInitScanner = new System.Windows.Forms.Button();
            this.butAbortOutput = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.butSelImage = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtRotate = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkInvertImage = new System.Windows.Forms.CheckBox();
            this.numImageLoop = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.lblImageProgress = new System.Windows.Forms.Label();
            this.butOutputRasterImage = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBoxPic = new System.Windows.Forms.GroupBox();
            this.picBox = new AForge.Controls.PictureBox();
            this.Tests = new System.Windows.Forms.GroupBox();
            this.checkBoxWaitingForStart = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxRasterDone = new System.Windows.Forms.CheckBox();
            this.checkBoxPllLocked = new System.Windows.Forms.CheckBox();
            this.checkBoxUpToSpeed = new System.Windows.Forms.CheckBox();
            this.grPark = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtParkZ = new System.Windows.Forms.TextBox();
            this.butPark = new System.Windows.Forms.Button();
            this.txtParkY = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtParkX = new System.Windows.Forms.TextBox();
            this.StopJobMonitoring = new System.Windows.Forms.Button();
            this.StartJobMonitoring = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rdUm = new System.Windows.Forms.RadioButton();
            this.rdInches = new System.Windows.Forms.RadioButton();
            this.rdMillimeters = new System.Windows.Forms.RadioButton();
            this.rdMeters = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPulseWidth = new System.Windows.Forms.TextBox();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtVelocity = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFluence = new System.Windows.Forms.TextBox();
            this.txtRastPerMin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRPM = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.txtPitch = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEnergy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdTrace = new System.Windows.Forms.RadioButton();
            this.rdGuideLaser = new System.Windows.Forms.RadioButton();
            this.rdMainLaser = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPagePitch = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxLockPitch = new System.Windows.Forms.CheckBox();
            this.checkBoxWaitStart = new System.Windows.Forms.CheckBox();
            this.lbLoop = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPixelReplication = new System.Windows.Forms.TextBox();
            this.checkBoxIsogrid = new System.Windows.Forms.CheckBox();
            this.txtWidthPixels = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numLoopCount = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRasterPixels = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EventsLogBox = new System.Windows.Forms.RichTextBox();
            this.errorReport = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxScannerList.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImageLoop)).BeginInit();
            this.groupBoxPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.Tests.SuspendLayout();
            this.grPark.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLoopCount)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorReport)).BeginInit();
            this.SuspendLayout();
            // 
            // butOutputRasters
            // 
            this.butOutputRasters.Enabled = false;
            this.butOutputRasters.Location = new System.Drawing.Point(23, 244);
            this.butOutputRasters.Name = "butOutputRasters";
            this.butOutputRasters.Size = new System.Drawing.Size(181, 26);
            this.butOutputRasters.TabIndex = 0;
            this.butOutputRasters.Text = "Output Rasters";
            this.butOutputRasters.UseVisualStyleBackColor = true;
            this.butOutputRasters.Click += new System.EventHandler(this.butOutputRasters_Click);
            // 
            // lbObjects
            // 
            this.lbObjects.Location = new System.Drawing.Point(151, 176);
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.Size = new System.Drawing.Size(84, 21);
            this.lbObjects.TabIndex = 1;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1104, 716);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1104, 741);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxScannerList);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox11);
            this.splitContainer1.Panel1.Controls.Add(this.Tests);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox7);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox6);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(1104, 716);
            this.splitContainer1.SplitterDistance = 484;
            this.splitContainer1.TabIndex = 2;
            // 
            // groupBoxScannerList
            // 
            this.groupBoxScannerList.Controls.Add(this.laserDiscoveryCtrl1);
            this.groupBoxScannerList.Controls.Add(this.butInitScanner);
            this.groupBoxScannerList.Controls.Add(this.butAbortOutput);
            this.groupBoxScannerList.Location = new System.Drawing.Point(272, 21);
            this.groupBoxScannerList.Name = "groupBoxScannerList";
            this.groupBoxScannerList.Size = new System.Drawing.Size(296, 444);
            this.groupBoxScannerList.TabIndex = 11;
            this.groupBoxScannerList.TabStop = false;
            this.groupBoxScannerList.Text = "Scanners List";
            // 
            // laserDiscoveryCtrl1
            // 
            this.laserDiscoveryCtrl1.BackColor = System.Drawing.SystemColors.Control;
            this.laserDiscoveryCtrl1.Location = new System.Drawing.Point(11, 33);
            this.laserDiscoveryCtrl1.Name = "laserDiscoveryCtrl1";
            this.laserDiscoveryCtrl1.Size = new System.Drawing.Size(268, 286);
            this.laserDiscoveryCtrl1.TabIndex = 6;
            // 
            // butInitScanner
            // 
            this.butInitScanner.Location = new System.Drawing.Point(50, 327);
            this.butInitScanner.Name = "butInitScanner";
            this.butInitScanner.Size = new System.Drawing.Size(178, 44);
            this.butInitScanner.TabIndex = 5;
            this.butInitScanner.Text = "Init Selected Scanner";
            this.butInitScanner.UseVisualStyleBackColor = true;
            this.butInitScanner.Click += new System.EventHandler(this.butInitScanner_Click);
            // 
            // butAbortOutput
            // 
            this.butAbortOutput.BackColor = System.Drawing.Color.Red;
            this.butAbortOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAbortOutput.Location = new System.Drawing.Point(50, 378);
            this.butAbortOutput.Name = "butAbortOutput";
            this.butAbortOutput.Size = new System.Drawing.Size(178, 52);
            this.butAbortOutput.TabIndex = 4;
            this.butAbortOutput.Text = "ABORT";
            this.butAbortOutput.UseVisualStyleBackColor = false;
            this.butAbortOutput.Click += new System.EventHandler(this.butAbortOutput_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox11.Controls.Add(this.butSelImage);
            this.groupBox11.Controls.Add(this.groupBox12);
            this.groupBox11.Controls.Add(this.groupBoxPic);
            this.groupBox11.Location = new System.Drawing.Point(594, 317);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(486, 144);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            // 
            // butSelImage
            // 
            this.butSelImage.Location = new System.Drawing.Point(174, 64);
            this.butSelImage.Name = "butSelImage";
            this.butSelImage.Size = new System.Drawing.Size(74, 35);
            this.butSelImage.TabIndex = 5;
            this.butSelImage.Text = "Select image";
            this.butSelImage.UseVisualStyleBackColor = true;
            this.butSelImage.Click += new System.EventHandler(this.butSelImage_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtRotate);
            this.groupBox12.Controls.Add(this.label15);
            this.groupBox12.Controls.Add(this.chkInvertImage);
            this.groupBox12.Controls.Add(this.numImageLoop);
            this.groupBox12.Controls.Add(this.label13);
            this.groupBox12.Controls.Add(this.lblImageProgress);
            this.groupBox12.Controls.Add(this.butOutputRasterImage);
            this.groupBox12.Controls.Add(this.label14);
            this.groupBox12.Location = new System.Drawing.Point(253, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(222, 156);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Output Image";
            // 
            // txtRotate
            // 
            this.txtRotate.Location = new System.Drawing.Point(104, 36);
            this.txtRotate.Name = "txtRotate";
            this.txtRotate.Size = new System.Drawing.Size(100, 20);
            this.txtRotate.TabIndex = 9;
            this.txtRotate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(27, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 23);
            this.label15.TabIndex = 8;
            this.label15.Text = "Rotate(deg):";
            // 
            // chkInvertImage
            // 
            this.chkInvertImage.AutoSize = true;
            this.chkInvertImage.Location = new System.Drawing.Point(29, 19);
            this.chkInvertImage.Name = "chkInvertImage";
            this.chkInvertImage.Size = new System.Drawing.Size(122, 17);
            this.chkInvertImage.TabIndex = 5;
            this.chkInvertImage.Text = "Invert Image Display";
            this.chkInvertImage.UseVisualStyleBackColor = true;
            this.chkInvertImage.CheckedChanged += new System.EventHandler(this.chkInvertImage_CheckedChanged);
            // 
            // numImageLoop
            // 
            this.numImageLoop.Location = new System.Drawing.Point(155, 64);
            this.numImageLoop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numImageLoop.Name = "numImageLoop";
            this.numImageLoop.Size = new System.Drawing.Size(54, 20);
            this.numImageLoop.TabIndex = 7;
            this.numImageLoop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(27, 66);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 23);
            this.label13.TabIndex = 6;
            this.label13.Text = "Output image loop count:";
            // 
            // lblImageProgress
            // 
            this.lblImageProgress.Location = new System.Drawing.Point(121, 119);
            this.lblImageProgress.Name = "lblImageProgress";
            this.lblImageProgress.Size = new System.Drawing.Size(57, 21);
            this.lblImageProgress.TabIndex = 5;
            // 
            // butOutputRasterImage
            // 
            this.butOutputRasterImage.Enabled = false;
            this.butOutputRasterImage.Location = new System.Drawing.Point(26, 88);
            this.butOutputRasterImage.Name = "butOutputRasterImage";
            this.butOutputRasterImage.Size = new System.Drawing.Size(181, 26);
            this.butOutputRasterImage.TabIndex = 0;
            this.butOutputRasterImage.Text = "Output Image";
            this.butOutputRasterImage.UseVisualStyleBackColor = true;
            this.butOutputRasterImage.Click += new System.EventHandler(this.butOutputImage_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(147, 105);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 21);
            this.label14.TabIndex = 1;
            // 
            // groupBoxPic
            // 
            this.groupBoxPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxPic.Controls.Add(this.picBox);
            this.groupBoxPic.Location = new System.Drawing.Point(7, 11);
            this.groupBoxPic.Name = "groupBoxPic";
            this.groupBoxPic.Size = new System.Drawing.Size(162, 127);
            this.groupBoxPic.TabIndex = 0;
            this.groupBoxPic.TabStop = false;
            this.groupBoxPic.Text = "Image";
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Image = null;
            this.picBox.Location = new System.Drawing.Point(3, 16);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(156, 108);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            // 
            // Tests
            // 
            this.Tests.Controls.Add(this.checkBoxWaitingForStart);
            this.Tests.Controls.Add(this.label12);
            this.Tests.Controls.Add(this.checkBoxRasterDone);
            this.Tests.Controls.Add(this.checkBoxPllLocked);
            this.Tests.Controls.Add(this.lbObjects);
            this.Tests.Controls.Add(this.checkBoxUpToSpeed);
            this.Tests.Controls.Add(this.grPark);
            this.Tests.Controls.Add(this.StopJobMonitoring);
            this.Tests.Controls.Add(this.StartJobMonitoring);
            this.Tests.Location = new System.Drawing.Point(590, 105);
            this.Tests.Name = "Tests";
            this.Tests.Size = new System.Drawing.Size(258, 203);
            this.Tests.TabIndex = 7;
            this.Tests.TabStop = false;
            this.Tests.Text = "Misc";
            // 
            // checkBoxWaitingForStart
            // 
            this.checkBoxWaitingForStart.AutoSize = true;
            this.checkBoxWaitingForStart.Location = new System.Drawing.Point(154, 82);
            this.checkBoxWaitingForStart.Name = "checkBoxWaitingForStart";
            this.checkBoxWaitingForStart.Size = new System.Drawing.Size(99, 17);
            this.checkBoxWaitingForStart.TabIndex = 26;
            this.checkBoxWaitingForStart.Text = "WaitingForStart";
            this.checkBoxWaitingForStart.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(151, 160);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 14);
            this.label12.TabIndex = 23;
            this.label12.Text = "PendingObjects:";
            // 
            // checkBoxRasterDone
            // 
            this.checkBoxRasterDone.AutoSize = true;
            this.checkBoxRasterDone.Location = new System.Drawing.Point(155, 139);
            this.checkBoxRasterDone.Name = "checkBoxRasterDone";
            this.checkBoxRasterDone.Size = new System.Drawing.Size(83, 17);
            this.checkBoxRasterDone.TabIndex = 25;
            this.checkBoxRasterDone.Text = "RasterDone";
            this.checkBoxRasterDone.UseVisualStyleBackColor = true;
            // 
            // checkBoxPllLocked
            // 
            this.checkBoxPllLocked.AutoSize = true;
            this.checkBoxPllLocked.Location = new System.Drawing.Point(154, 120);
            this.checkBoxPllLocked.Name = "checkBoxPllLocked";
            this.checkBoxPllLocked.Size = new System.Drawing.Size(73, 17);
            this.checkBoxPllLocked.TabIndex = 24;
            this.checkBoxPllLocked.Text = "PllLocked";
            this.checkBoxPllLocked.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpToSpeed
            // 
            this.checkBoxUpToSpeed.AutoSize = true;
            this.checkBoxUpToSpeed.Location = new System.Drawing.Point(154, 101);
            this.checkBoxUpToSpeed.Name = "checkBoxUpToSpeed";
            this.checkBoxUpToSpeed.Size = new System.Drawing.Size(84, 17);
            this.checkBoxUpToSpeed.TabIndex = 23;
            this.checkBoxUpToSpeed.Text = "UpToSpeed";
            this.checkBoxUpToSpeed.UseVisualStyleBackColor = true;
            // 
            // grPark
            // 
            this.grPark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grPark.Controls.Add(this.label21);
            this.grPark.Controls.Add(this.txtParkZ);
            this.grPark.Controls.Add(this.butPark);
            this.grPark.Controls.Add(this.txtParkY);
            this.grPark.Controls.Add(this.label17);
            this.grPark.Controls.Add(this.label16);
            this.grPark.Controls.Add(this.txtParkX);
            this.grPark.Location = new System.Drawing.Point(6, 63);
            this.grPark.Name = "grPark";
            this.grPark.Size = new System.Drawing.Size(112, 125);
            this.grPark.TabIndex = 7;
            this.grPark.TabStop = false;
            this.grPark.Text = "CenterPosition";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(15, 17);
            this.label21.TabIndex = 6;
            this.label21.Text = "Z";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParkZ
            // 
            this.txtParkZ.Location = new System.Drawing.Point(39, 59);
            this.txtParkZ.Name = "txtParkZ";
            this.txtParkZ.Size = new System.Drawing.Size(51, 20);
            this.txtParkZ.TabIndex = 5;
            this.txtParkZ.Text = "0";
            this.txtParkZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // butPark
            // 
            this.butPark.Location = new System.Drawing.Point(39, 88);
            this.butPark.Name = "butPark";
            this.butPark.Size = new System.Drawing.Size(52, 23);
            this.butPark.TabIndex = 4;
            this.butPark.Text = "Set";
            this.butPark.UseVisualStyleBackColor = true;
            this.butPark.Click += new System.EventHandler(this.butPark_Click);
            // 
            // txtParkY
            // 
            this.txtParkY.Location = new System.Drawing.Point(40, 35);
            this.txtParkY.Name = "txtParkY";
            this.txtParkY.Size = new System.Drawing.Size(51, 20);
            this.txtParkY.TabIndex = 3;
            this.txtParkY.Text = "0";
            this.txtParkY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(15, 17);
            this.label17.TabIndex = 2;
            this.label17.Text = "Y";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 17);
            this.label16.TabIndex = 1;
            this.label16.Text = "X";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParkX
            // 
            this.txtParkX.Location = new System.Drawing.Point(40, 13);
            this.txtParkX.Name = "txtParkX";
            this.txtParkX.Size = new System.Drawing.Size(51, 20);
            this.txtParkX.TabIndex = 0;
            this.txtParkX.Text = "0";
            this.txtParkX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StopJobMonitoring
            // 
            this.StopJobMonitoring.Enabled = false;
            this.StopJobMonitoring.Location = new System.Drawing.Point(18, 40);
            this.StopJobMonitoring.Name = "StopJobMonitoring";
            this.StopJobMonitoring.Size = new System.Drawing.Size(141, 23);
            this.StopJobMonitoring.TabIndex = 8;
            this.StopJobMonitoring.Text = "Stop Job Monitoring";
            this.StopJobMonitoring.UseVisualStyleBackColor = true;
            this.StopJobMonitoring.Click += new System.EventHandler(this.StopJobMonitoring_Click);
            // 
            // StartJobMonitoring
            // 
            this.StartJobMonitoring.Location = new System.Drawing.Point(18, 15);
            this.StartJobMonitoring.Name = "StartJobMonitoring";
            this.StartJobMonitoring.Size = new System.Drawing.Size(141, 23);
            this.StartJobMonitoring.TabIndex = 7;
            this.StartJobMonitoring.Text = "Start Job Monitoring";
            this.StartJobMonitoring.UseVisualStyleBackColor = true;
            this.StartJobMonitoring.Click += new System.EventHandler(this.StartJobMonitoring_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Location = new System.Drawing.Point(25, 22);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(229, 67);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "User Settings";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rdUm);
            this.groupBox8.Controls.Add(this.rdInches);
            this.groupBox8.Controls.Add(this.rdMillimeters);
            this.groupBox8.Controls.Add(this.rdMeters);
            this.groupBox8.Location = new System.Drawing.Point(6, 14);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(217, 45);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "User Units";
            // 
            // rdUm
            // 
            this.rdUm.AutoSize = true;
            this.rdUm.Location = new System.Drawing.Point(104, 19);
            this.rdUm.Name = "rdUm";
            this.rdUm.Size = new System.Drawing.Size(39, 17);
            this.rdUm.TabIndex = 3;
            this.rdUm.TabStop = true;
            this.rdUm.Text = "um";
            this.rdUm.UseVisualStyleBackColor = true;
            this.rdUm.CheckedChanged += new System.EventHandler(this.rdUm_CheckedChanged);
            // 
            // rdInches
            // 
            this.rdInches.AutoSize = true;
            this.rdInches.Location = new System.Drawing.Point(158, 19);
            this.rdInches.Name = "rdInches";
            this.rdInches.Size = new System.Drawing.Size(33, 17);
            this.rdInches.TabIndex = 2;
            this.rdInches.TabStop = true;
            this.rdInches.Text = "in";
            this.rdInches.UseVisualStyleBackColor = true;
            this.rdInches.CheckedChanged += new System.EventHandler(this.rdInches_CheckedChanged);
            // 
            // rdMillimeters
            // 
            this.rdMillimeters.AutoSize = true;
            this.rdMillimeters.Location = new System.Drawing.Point(57, 19);
            this.rdMillimeters.Name = "rdMillimeters";
            this.rdMillimeters.Size = new System.Drawing.Size(41, 17);
            this.rdMillimeters.TabIndex = 1;
            this.rdMillimeters.TabStop = true;
            this.rdMillimeters.Text = "mm";
            this.rdMillimeters.UseVisualStyleBackColor = true;
            this.rdMillimeters.CheckedChanged += new System.EventHandler(this.rdMillimeters_CheckedChanged);
            // 
            // rdMeters
            // 
            this.rdMeters.AutoSize = true;
            this.rdMeters.Location = new System.Drawing.Point(7, 19);
            this.rdMeters.Name = "rdMeters";
            this.rdMeters.Size = new System.Drawing.Size(33, 17);
            this.rdMeters.TabIndex = 0;
            this.rdMeters.TabStop = true;
            this.rdMeters.Text = "m";
            this.rdMeters.UseVisualStyleBackColor = true;
            this.rdMeters.CheckedChanged += new System.EventHandler(this.rdMeters_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtSN);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.txtModel);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Location = new System.Drawing.Point(588, 20);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(260, 81);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Info";
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(72, 47);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(142, 20);
            this.txtSN.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 23);
            this.label9.TabIndex = 2;
            this.label9.Text = "SN:";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(72, 21);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(142, 20);
            this.txtModel.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "LaserType:";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.txtFrequency);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtPulseWidth);
            this.groupBox4.Controls.Add(this.txtPower);
            this.groupBox4.Controls.Add(this.groupBox10);
            this.groupBox4.Controls.Add(this.txtPitch);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtEnergy);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Location = new System.Drawing.Point(25, 105);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(227, 360);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Laser setup";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(28, 165);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(76, 23);
            this.label24.TabIndex = 19;
            this.label24.Text = "PixelFreq:";
            this.toolTip1.SetToolTip(this.label24, "Frequency of Laser Pulses");
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(102, 163);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(105, 20);
            this.txtFrequency.TabIndex = 18;
            this.txtFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(27, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 23);
            this.label22.TabIndex = 14;
            this.label22.Text = "PulseWidth:";
            this.toolTip1.SetToolTip(this.label22, "Optical Pulse Width.\r\n0 is for CW");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(27, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 23);
            this.label7.TabIndex = 13;
            this.label7.Text = "LaserPower:";
            this.toolTip1.SetToolTip(this.label7, "Energy * Frequency");
            // 
            // txtPulseWidth
            // 
            this.txtPulseWidth.Location = new System.Drawing.Point(104, 110);
            this.txtPulseWidth.Name = "txtPulseWidth";
            this.txtPulseWidth.Size = new System.Drawing.Size(105, 20);
            this.txtPulseWidth.TabIndex = 12;
            this.txtPulseWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(107, 88);
            this.txtPower.Name = "txtPower";
            this.txtPower.Size = new System.Drawing.Size(105, 20);
            this.txtPower.TabIndex = 11;
            this.txtPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.txtVelocity);
            this.groupBox10.Controls.Add(this.label4);
            this.groupBox10.Controls.Add(this.txtFluence);
            this.groupBox10.Controls.Add(this.txtRastPerMin);
            this.groupBox10.Controls.Add(this.label11);
            this.groupBox10.Controls.Add(this.txtRPM);
            this.groupBox10.Controls.Add(this.label10);
            this.groupBox10.Controls.Add(this.menuStrip1);
            this.groupBox10.Location = new System.Drawing.Point(24, 224);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(189, 126);
            this.groupBox10.TabIndex = 9;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Raster Info";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 96);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 23);
            this.label18.TabIndex = 10;
            this.label18.Text = "Velocity";
            // 
            // txtVelocity
            // 
            this.txtVelocity.Location = new System.Drawing.Point(81, 96);
            this.txtVelocity.Name = "txtVelocity";
            this.txtVelocity.ReadOnly = true;
            this.txtVelocity.Size = new System.Drawing.Size(91, 20);
            this.txtVelocity.TabIndex = 9;
            this.txtVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Fluence";
            // 
            // txtFluence
            // 
            this.txtFluence.Location = new System.Drawing.Point(83, 70);
            this.txtFluence.Name = "txtFluence";
            this.txtFluence.ReadOnly = true;
            this.txtFluence.Size = new System.Drawing.Size(91, 20);
            this.txtFluence.TabIndex = 7;
            this.txtFluence.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRastPerMin
            // 
            this.txtRastPerMin.Location = new System.Drawing.Point(82, 43);
            this.txtRastPerMin.Name = "txtRastPerMin";
            this.txtRastPerMin.ReadOnly = true;
            this.txtRastPerMin.Size = new System.Drawing.Size(91, 20);
            this.txtRastPerMin.TabIndex = 3;
            this.txtRastPerMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 23);
            this.label11.TabIndex = 2;
            this.label11.Text = "Rasters/Min";
            // 
            // txtRPM
            // 
            this.txtRPM.Location = new System.Drawing.Point(84, 17);
            this.txtRPM.Name = "txtRPM";
            this.txtRPM.ReadOnly = true;
            this.txtRPM.Size = new System.Drawing.Size(91, 20);
            this.txtRPM.TabIndex = 1;
            this.txtRPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "RPM";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(3, 16);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(183, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // txtPitch
            // 
            this.txtPitch.Location = new System.Drawing.Point(105, 136);
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Size = new System.Drawing.Size(105, 20);
            this.txtPitch.TabIndex = 4;
            this.txtPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(27, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 23);
            this.label6.TabIndex = 3;
            this.label6.Text = "PixelPitch:";
            this.toolTip1.SetToolTip(this.label6, "Spacing Between Pixels along the Raster");
            // 
            // txtEnergy
            // 
            this.txtEnergy.Location = new System.Drawing.Point(108, 63);
            this.txtEnergy.Name = "txtEnergy";
            this.txtEnergy.Size = new System.Drawing.Size(105, 20);
            this.txtEnergy.TabIndex = 2;
            this.txtEnergy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(28, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Energy/Pixel:";
            this.toolTip1.SetToolTip(this.label5, "Energy Per Pitch");
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdTrace);
            this.groupBox5.Controls.Add(this.rdGuideLaser);
            this.groupBox5.Controls.Add(this.rdMainLaser);
            this.groupBox5.Location = new System.Drawing.Point(24, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(188, 41);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Current laser";
            // 
            // rdTrace
            // 
            this.rdTrace.AutoSize = true;
            this.rdTrace.Location = new System.Drawing.Point(120, 15);
            this.rdTrace.Name = "rdTrace";
            this.rdTrace.Size = new System.Drawing.Size(51, 17);
            this.rdTrace.TabIndex = 2;
            this.rdTrace.Text = "None";
            this.rdTrace.UseVisualStyleBackColor = true;
            this.rdTrace.CheckedChanged += new System.EventHandler(this.rdTrace_CheckedChanged);
            // 
            // rdGuideLaser
            // 
            this.rdGuideLaser.AutoSize = true;
            this.rdGuideLaser.Location = new System.Drawing.Point(61, 15);
            this.rdGuideLaser.Name = "rdGuideLaser";
            this.rdGuideLaser.Size = new System.Drawing.Size(53, 17);
            this.rdGuideLaser.TabIndex = 1;
            this.rdGuideLaser.Text = "Guide";
            this.rdGuideLaser.UseVisualStyleBackColor = true;
            this.rdGuideLaser.CheckedChanged += new System.EventHandler(this.rdGuideLaser_CheckedChanged);
            // 
            // rdMainLaser
            // 
            this.rdMainLaser.AutoSize = true;
            this.rdMainLaser.Location = new System.Drawing.Point(7, 15);
            this.rdMainLaser.Name = "rdMainLaser";
            this.rdMainLaser.Size = new System.Drawing.Size(48, 17);
            this.rdMainLaser.TabIndex = 0;
            this.rdMainLaser.Text = "Main";
            this.rdMainLaser.UseVisualStyleBackColor = true;
            this.rdMainLaser.CheckedChanged += new System.EventHandler(this.rdMainLaser_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPagePitch);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.checkBoxLockPitch);
            this.groupBox3.Controls.Add(this.checkBoxWaitStart);
            this.groupBox3.Controls.Add(this.lbLoop);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtPixelReplication);
            this.groupBox3.Controls.Add(this.checkBoxIsogrid);
            this.groupBox3.Controls.Add(this.txtWidthPixels);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.numLoopCount);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtRasterPixels);
            this.groupBox3.Controls.Add(this.butOutputRasters);
            this.groupBox3.Location = new System.Drawing.Point(858, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 281);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output Rasters";
            // 
            // checkBoxWaitStart
            // 
            this.checkBoxWaitStart.AutoSize = true;
            this.checkBoxWaitStart.Location = new System.Drawing.Point(123, 143);
            this.checkBoxWaitStart.Name = "checkBoxWaitStart";
            this.checkBoxWaitStart.Size = new System.Drawing.Size(85, 17);
            this.checkBoxWaitStart.TabIndex = 27;
            this.checkBoxWaitStart.Text = "WaitForStart";
            this.toolTip1.SetToolTip(this.checkBoxWaitStart, "Focus laser Waits for start signal from Main laser.\r\nWait for start signal can be" +
                    " sent with hardware pins.\r\nUseful with Enforce frequency option.");
            this.checkBoxWaitStart.UseVisualStyleBackColor = true;
            // 
            // lbLoop
            // 
            this.lbLoop.Location = new System.Drawing.Point(50, 28);
            this.lbLoop.Name = "lbLoop";
            this.lbLoop.Size = new System.Drawing.Size(84, 21);
            this.lbLoop.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(23, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 23);
            this.label3.TabIndex = 22;
            this.label3.Text = "Replication:";
            this.toolTip1.SetToolTip(this.label3, "Number of times to expose to expose each raster. -1 = inf.");
            // 
            // txtPixelReplication
            // 
            this.txtPixelReplication.Location = new System.Drawing.Point(101, 113);
            this.txtPixelReplication.Name = "txtPixelReplication";
            this.txtPixelReplication.Size = new System.Drawing.Size(105, 20);
            this.txtPixelReplication.TabIndex = 21;
            this.txtPixelReplication.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBoxIsogrid
            // 
            this.checkBoxIsogrid.AutoSize = true;
            this.checkBoxIsogrid.Location = new System.Drawing.Point(32, 144);
            this.checkBoxIsogrid.Name = "checkBoxIsogrid";
            this.checkBoxIsogrid.Size = new System.Drawing.Size(59, 17);
            this.checkBoxIsogrid.TabIndex = 20;
            this.checkBoxIsogrid.Text = "IsoGrid";
            this.toolTip1.SetToolTip(this.checkBoxIsogrid, resources.GetString("checkBoxIsogrid.ToolTip"));
            this.checkBoxIsogrid.UseVisualStyleBackColor = true;
            // 
            // txtWidthPixels
            // 
            this.txtWidthPixels.Location = new System.Drawing.Point(102, 85);
            this.txtWidthPixels.Name = "txtWidthPixels";
            this.txtWidthPixels.Size = new System.Drawing.Size(105, 20);
            this.txtWidthPixels.TabIndex = 19;
            this.txtWidthPixels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 23);
            this.label2.TabIndex = 18;
            this.label2.Text = "PagePixels:";
            this.toolTip1.SetToolTip(this.label2, "Number of Pixels in Y Direction");
            // 
            // numLoopCount
            // 
            this.numLoopCount.Location = new System.Drawing.Point(150, 30);
            this.numLoopCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numLoopCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLoopCount.Name = "numLoopCount";
            this.numLoopCount.Size = new System.Drawing.Size(54, 20);
            this.numLoopCount.TabIndex = 3;
            this.numLoopCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(22, 57);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 23);
            this.label23.TabIndex = 17;
            this.label23.Text = "RasterPixels:";
            this.toolTip1.SetToolTip(this.label23, "Number of Pixels in X direction");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Loop";
            this.toolTip1.SetToolTip(this.label1, "Number of Times to output the below settings");
            // 
            // txtRasterPixels
            // 
            this.txtRasterPixels.Location = new System.Drawing.Point(104, 57);
            this.txtRasterPixels.Name = "txtRasterPixels";
            this.txtRasterPixels.Size = new System.Drawing.Size(105, 20);
            this.txtRasterPixels.TabIndex = 15;
            this.txtRasterPixels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.EventsLogBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1104, 228);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Events Log";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // EventsLogBox
            // 
            this.EventsLogBox.BackColor = System.Drawing.SystemColors.Control;
            this.EventsLogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventsLogBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventsLogBox.ForeColor = System.Drawing.Color.SteelBlue;
            this.EventsLogBox.Location = new System.Drawing.Point(3, 16);
            this.EventsLogBox.Name = "EventsLogBox";
            this.EventsLogBox.Size = new System.Drawing.Size(1098, 209);
            this.EventsLogBox.TabIndex = 0;
            this.EventsLogBox.Text = "";
            // 
            // errorReport
            // 
            this.errorReport.ContainerControl = this;
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "Select Binary Image";
            this.openFileDlg.Filter = "Bmp Files|*.bmp";
            // 
            // checkBoxLockPitch
            // 
            this.checkBoxLockPitch.AutoSize = true;
            this.checkBoxLockPitch.Location = new System.Drawing.Point(33, 169);
            this.checkBoxLockPitch.Name = "checkBoxLockPitch";
            this.checkBoxLockPitch.Size = new System.Drawing.Size(74, 17);
            this.checkBoxLockPitch.TabIndex = 28;
            this.checkBoxLockPitch.Text = "LockPitch";
            this.toolTip1.SetToolTip(this.checkBoxLockPitch, "Locks Page Pitch to Raster Pitch when checked");
            this.checkBoxLockPitch.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(23, 194);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(76, 23);
            this.label19.TabIndex = 29;
            this.label19.Text = "Page Pitch:";
            this.toolTip1.SetToolTip(this.label19, "Page Pitch if unchecked");
            // 
            // txtPagePitch
            // 
            this.txtPagePitch.Location = new System.Drawing.Point(98, 191);
            this.txtPagePitch.Name = "txtPagePitch";
            this.txtPagePitch.Size = new System.Drawing.Size(105, 20);
            this.txtPagePitch.TabIndex = 30;
            this.txtPagePitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 741);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "PolyGon Exercisor";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxScannerList.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImageLoop)).EndInit();
            this.groupBoxPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.Tests.ResumeLayout(false);
            this.Tests.PerformLayout();
            this.grPark.ResumeLayout(false);
            this.grPark.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLoopCount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button butOutputRasters;
        private System.Windows.Forms.Label lbObjects;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox EventsLogBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numLoopCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butAbortOutput;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdGuideLaser;
        private System.Windows.Forms.RadioButton rdMainLaser;
        private System.Windows.Forms.TextBox txtEnergy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPitch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rdInches;
        private System.Windows.Forms.RadioButton rdMillimeters;
        private System.Windows.Forms.RadioButton rdMeters;
        private System.Windows.Forms.RadioButton rdTrace;
        private System.Windows.Forms.GroupBox Tests;
        private System.Windows.Forms.ErrorProvider errorReport;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox txtRPM;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRastPerMin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBoxPic;
        private AForge.Controls.PictureBox picBox;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button butOutputRasterImage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblImageProgress;
        private System.Windows.Forms.NumericUpDown numImageLoop;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkInvertImage;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button butSelImage;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.TextBox txtRotate;
        private System.Windows.Forms.RadioButton rdUm;
        private System.Windows.Forms.Button StopJobMonitoring;
        private System.Windows.Forms.Button StartJobMonitoring;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Button butInitScanner;
        private System.Windows.Forms.ToolTip toolTip1;
        private BelneDex.LaserDiscoveryCtrl laserDiscoveryCtrl1;
        private System.Windows.Forms.GroupBox grPark;
        private System.Windows.Forms.Button butPark;
        private System.Windows.Forms.TextBox txtParkY;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtParkX;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtParkZ;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPulseWidth;
        private System.Windows.Forms.TextBox txtPower;
        private System.Windows.Forms.TextBox txtRasterPixels;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.TextBox txtWidthPixels;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxIsogrid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPixelReplication;
        private System.Windows.Forms.TextBox txtFluence;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxUpToSpeed;
        private System.Windows.Forms.CheckBox checkBoxPllLocked;
        private System.Windows.Forms.CheckBox checkBoxRasterDone;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbLoop;
        private System.Windows.Forms.GroupBox groupBoxScannerList;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtVelocity;
        private System.Windows.Forms.CheckBox checkBoxWaitStart;
        private System.Windows.Forms.CheckBox checkBoxWaitingForStart;
        private System.Windows.Forms.TextBox txtPagePitch;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxLockPitch;


    }
}
