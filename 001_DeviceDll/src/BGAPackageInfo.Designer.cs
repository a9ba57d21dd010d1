namespace DeviceDll
{
    partial class BGAPackageInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "1.65",
            "0",
            "0"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 9.75F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "20",
            "20",
            "20"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 9.75F));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "100",
            "100",
            "0"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 9.75F));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.TabCtrlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPackName = new System.Windows.Forms.TextBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPackHeight = new System.Windows.Forms.TextBox();
            this.txtPackWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPackLength = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboSizeTol = new System.Windows.Forms.ComboBox();
            this.txtLEDLevel = new System.Windows.Forms.TextBox();
            this.SliderLEDLevel = new MediaSlider.MediaSlider();
            this.label7 = new System.Windows.Forms.Label();
            this.TabCtrlBalls = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnEditBall = new System.Windows.Forms.Button();
            this.chkMissBall = new System.Windows.Forms.CheckBox();
            this.txtBallHeight = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDiameter = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtYTol = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtXTol = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtYPitch = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtXPitch = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRow = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtYLocTol = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtYLoc = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtXLocTol = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtXLoc = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtAngleTol = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TabCtrlOther = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cboNozID = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.CheckFeederAuto = new System.Windows.Forms.CheckBox();
            this.listViewFeederAuto = new CustomListView.ListViewEx();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.label14 = new System.Windows.Forms.Label();
            this.listViewPick = new CustomListView.ListViewEx();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label13 = new System.Windows.Forms.Label();
            this.listViewAxis = new CustomListView.ListViewEx();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.TabCtrlPackage = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TabCtrlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.TabCtrlBalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            this.TabCtrlOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabCtrlPackage)).BeginInit();
            this.TabCtrlPackage.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabCtrlGeneral
            // 
            this.TabCtrlGeneral.Controls.Add(this.txtPackName);
            this.TabCtrlGeneral.Controls.Add(this.ultraGroupBox1);
            this.TabCtrlGeneral.Controls.Add(this.label1);
            this.TabCtrlGeneral.Controls.Add(this.ultraGroupBox2);
            this.TabCtrlGeneral.Location = new System.Drawing.Point(-10000, -10000);
            this.TabCtrlGeneral.Name = "TabCtrlGeneral";
            this.TabCtrlGeneral.Size = new System.Drawing.Size(381, 415);
            // 
            // txtPackName
            // 
            this.txtPackName.BackColor = System.Drawing.SystemColors.Info;
            this.txtPackName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtPackName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPackName.Location = new System.Drawing.Point(135, 24);
            this.txtPackName.Name = "txtPackName";
            this.txtPackName.Size = new System.Drawing.Size(152, 23);
            this.txtPackName.TabIndex = 3;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtPackHeight);
            this.ultraGroupBox1.Controls.Add(this.txtPackWidth);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.txtPackLength);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(30, 65);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(321, 152);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Package Dimension (unit : mm)";
            // 
            // txtPackHeight
            // 
            this.txtPackHeight.BackColor = System.Drawing.SystemColors.Window;
            this.txtPackHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackHeight.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtPackHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPackHeight.Location = new System.Drawing.Point(109, 111);
            this.txtPackHeight.Name = "txtPackHeight";
            this.txtPackHeight.Size = new System.Drawing.Size(92, 23);
            this.txtPackHeight.TabIndex = 9;
            this.txtPackHeight.Text = "0";
            // 
            // txtPackWidth
            // 
            this.txtPackWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtPackWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackWidth.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtPackWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPackWidth.Location = new System.Drawing.Point(109, 74);
            this.txtPackWidth.Name = "txtPackWidth";
            this.txtPackWidth.Size = new System.Drawing.Size(92, 23);
            this.txtPackWidth.TabIndex = 8;
            this.txtPackWidth.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(24, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Z-Height :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(24, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Y-Length :";
            // 
            // txtPackLength
            // 
            this.txtPackLength.BackColor = System.Drawing.SystemColors.Window;
            this.txtPackLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackLength.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtPackLength.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPackLength.Location = new System.Drawing.Point(109, 36);
            this.txtPackLength.Name = "txtPackLength";
            this.txtPackLength.Size = new System.Drawing.Size(92, 23);
            this.txtPackLength.TabIndex = 5;
            this.txtPackLength.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(24, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "X-Length :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(27, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Package Name :";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.label17);
            this.ultraGroupBox2.Controls.Add(this.label5);
            this.ultraGroupBox2.Controls.Add(this.cboSizeTol);
            this.ultraGroupBox2.Controls.Add(this.txtLEDLevel);
            this.ultraGroupBox2.Controls.Add(this.SliderLEDLevel);
            this.ultraGroupBox2.Controls.Add(this.label7);
            this.ultraGroupBox2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox2.Location = new System.Drawing.Point(30, 237);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(321, 164);
            this.ultraGroupBox2.TabIndex = 10;
            this.ultraGroupBox2.Text = "Vision";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(24, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 13);
            this.label17.TabIndex = 25;
            this.label17.Text = "Size Tolerance :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(205, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "(%)";
            // 
            // cboSizeTol
            // 
            this.cboSizeTol.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboSizeTol.FormattingEnabled = true;
            this.cboSizeTol.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90"});
            this.cboSizeTol.Location = new System.Drawing.Point(140, 85);
            this.cboSizeTol.Name = "cboSizeTol";
            this.cboSizeTol.Size = new System.Drawing.Size(59, 21);
            this.cboSizeTol.TabIndex = 23;
            this.cboSizeTol.Text = "0";
            // 
            // txtLEDLevel
            // 
            this.txtLEDLevel.BackColor = System.Drawing.SystemColors.Window;
            this.txtLEDLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLEDLevel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtLEDLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLEDLevel.Location = new System.Drawing.Point(260, 33);
            this.txtLEDLevel.Name = "txtLEDLevel";
            this.txtLEDLevel.Size = new System.Drawing.Size(49, 23);
            this.txtLEDLevel.TabIndex = 10;
            this.txtLEDLevel.Text = "0";
            this.txtLEDLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLEDLevel.TextChanged += new System.EventHandler(this.txtLEDLevel_TextChanged);
            // 
            // SliderLEDLevel
            // 
            this.SliderLEDLevel.Animated = false;
            this.SliderLEDLevel.AnimationSize = 0.2F;
            this.SliderLEDLevel.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.VERYFAST;
            this.SliderLEDLevel.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.SliderLEDLevel.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.SliderLEDLevel.AutoSize = true;
            this.SliderLEDLevel.BackColor = System.Drawing.SystemColors.Control;
            this.SliderLEDLevel.BackgroundImage = null;
            this.SliderLEDLevel.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SliderLEDLevel.ButtonBorderColor = System.Drawing.Color.Black;
            this.SliderLEDLevel.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SliderLEDLevel.ButtonCornerRadius = 2;
            this.SliderLEDLevel.ButtonSize = new System.Drawing.Size(12, 24);
            this.SliderLEDLevel.ButtonStyle = MediaSlider.MediaSlider.ButtonType.MMC_BUTTON;
            this.SliderLEDLevel.ContextMenuStrip = null;
            this.SliderLEDLevel.LargeChange = 2;
            this.SliderLEDLevel.Location = new System.Drawing.Point(94, 11);
            this.SliderLEDLevel.Margin = new System.Windows.Forms.Padding(0);
            this.SliderLEDLevel.Maximum = 255;
            this.SliderLEDLevel.Minimum = 0;
            this.SliderLEDLevel.Name = "SliderLEDLevel";
            this.SliderLEDLevel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SliderLEDLevel.ShowButtonOnHover = false;
            this.SliderLEDLevel.Size = new System.Drawing.Size(163, 44);
            this.SliderLEDLevel.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.LARGE;
            this.SliderLEDLevel.SmallChange = 1;
            this.SliderLEDLevel.SmoothScrolling = false;
            this.SliderLEDLevel.TabIndex = 21;
            this.SliderLEDLevel.TickColor = System.Drawing.Color.DarkGray;
            this.SliderLEDLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderLEDLevel.TickType = MediaSlider.MediaSlider.TickMode.EVEN;
            this.SliderLEDLevel.TrackBorderColor = System.Drawing.Color.Black;
            this.SliderLEDLevel.TrackDepth = 6;
            this.SliderLEDLevel.TrackFillColor = System.Drawing.Color.White;
            this.SliderLEDLevel.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.SliderLEDLevel.TrackShadow = false;
            this.SliderLEDLevel.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.SliderLEDLevel.TrackStyle = MediaSlider.MediaSlider.TrackType.BASIC;
            this.SliderLEDLevel.Value = 0;
            this.SliderLEDLevel.ValueChanged += new MediaSlider.MediaSlider.ValueChangedDelegate(this.SliderLEDLevel_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(24, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "LED Level :";
            // 
            // TabCtrlBalls
            // 
            this.TabCtrlBalls.Controls.Add(this.ultraGroupBox4);
            this.TabCtrlBalls.Controls.Add(this.ultraGroupBox3);
            this.TabCtrlBalls.Location = new System.Drawing.Point(-10000, -10000);
            this.TabCtrlBalls.Name = "TabCtrlBalls";
            this.TabCtrlBalls.Size = new System.Drawing.Size(381, 415);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.btnEditBall);
            this.ultraGroupBox4.Controls.Add(this.chkMissBall);
            this.ultraGroupBox4.Controls.Add(this.txtBallHeight);
            this.ultraGroupBox4.Controls.Add(this.label18);
            this.ultraGroupBox4.Controls.Add(this.txtDiameter);
            this.ultraGroupBox4.Controls.Add(this.label16);
            this.ultraGroupBox4.Controls.Add(this.txtYTol);
            this.ultraGroupBox4.Controls.Add(this.label11);
            this.ultraGroupBox4.Controls.Add(this.txtXTol);
            this.ultraGroupBox4.Controls.Add(this.label12);
            this.ultraGroupBox4.Controls.Add(this.txtYPitch);
            this.ultraGroupBox4.Controls.Add(this.label6);
            this.ultraGroupBox4.Controls.Add(this.txtXPitch);
            this.ultraGroupBox4.Controls.Add(this.label8);
            this.ultraGroupBox4.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox4.Location = new System.Drawing.Point(14, 79);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(356, 195);
            this.ultraGroupBox4.TabIndex = 4;
            this.ultraGroupBox4.Text = "Ball Dimenstion";
            // 
            // btnEditBall
            // 
            this.btnEditBall.Location = new System.Drawing.Point(157, 163);
            this.btnEditBall.Name = "btnEditBall";
            this.btnEditBall.Size = new System.Drawing.Size(75, 23);
            this.btnEditBall.TabIndex = 23;
            this.btnEditBall.Text = "Edit Ball";
            this.btnEditBall.UseVisualStyleBackColor = true;
            this.btnEditBall.Click += new System.EventHandler(this.btnEditBall_Click);
            // 
            // chkMissBall
            // 
            this.chkMissBall.AutoSize = true;
            this.chkMissBall.Location = new System.Drawing.Point(19, 167);
            this.chkMissBall.Name = "chkMissBall";
            this.chkMissBall.Size = new System.Drawing.Size(114, 17);
            this.chkMissBall.TabIndex = 22;
            this.chkMissBall.Text = "Missing Ball";
            this.chkMissBall.UseVisualStyleBackColor = true;
            this.chkMissBall.CheckedChanged += new System.EventHandler(this.chkMissBall_CheckedChanged);
            // 
            // txtBallHeight
            // 
            this.txtBallHeight.BackColor = System.Drawing.SystemColors.Window;
            this.txtBallHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBallHeight.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtBallHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBallHeight.Location = new System.Drawing.Point(157, 134);
            this.txtBallHeight.Name = "txtBallHeight";
            this.txtBallHeight.Size = new System.Drawing.Size(92, 23);
            this.txtBallHeight.TabIndex = 19;
            this.txtBallHeight.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label18.Location = new System.Drawing.Point(16, 138);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(81, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "Ball Height :";
            // 
            // txtDiameter
            // 
            this.txtDiameter.BackColor = System.Drawing.SystemColors.Window;
            this.txtDiameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiameter.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDiameter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDiameter.Location = new System.Drawing.Point(157, 106);
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.Size = new System.Drawing.Size(92, 23);
            this.txtDiameter.TabIndex = 17;
            this.txtDiameter.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label16.Location = new System.Drawing.Point(16, 110);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Diameter :";
            // 
            // txtYTol
            // 
            this.txtYTol.BackColor = System.Drawing.SystemColors.Window;
            this.txtYTol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYTol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtYTol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYTol.Location = new System.Drawing.Point(157, 78);
            this.txtYTol.Name = "txtYTol";
            this.txtYTol.Size = new System.Drawing.Size(92, 23);
            this.txtYTol.TabIndex = 15;
            this.txtYTol.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(16, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Y Tolerence(%) :";
            // 
            // txtXTol
            // 
            this.txtXTol.BackColor = System.Drawing.SystemColors.Window;
            this.txtXTol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXTol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtXTol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXTol.Location = new System.Drawing.Point(157, 50);
            this.txtXTol.Name = "txtXTol";
            this.txtXTol.Size = new System.Drawing.Size(92, 23);
            this.txtXTol.TabIndex = 13;
            this.txtXTol.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.Location = new System.Drawing.Point(16, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(113, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "X Tolerence(%) :";
            // 
            // txtYPitch
            // 
            this.txtYPitch.BackColor = System.Drawing.SystemColors.Window;
            this.txtYPitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPitch.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtYPitch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYPitch.Location = new System.Drawing.Point(248, 22);
            this.txtYPitch.Name = "txtYPitch";
            this.txtYPitch.Size = new System.Drawing.Size(92, 23);
            this.txtYPitch.TabIndex = 11;
            this.txtYPitch.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(183, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Pitch Y :";
            // 
            // txtXPitch
            // 
            this.txtXPitch.BackColor = System.Drawing.SystemColors.Window;
            this.txtXPitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXPitch.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtXPitch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXPitch.Location = new System.Drawing.Point(83, 22);
            this.txtXPitch.Name = "txtXPitch";
            this.txtXPitch.Size = new System.Drawing.Size(92, 23);
            this.txtXPitch.TabIndex = 5;
            this.txtXPitch.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(15, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Pitch X :";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.txtRow);
            this.ultraGroupBox3.Controls.Add(this.label10);
            this.ultraGroupBox3.Controls.Add(this.txtCol);
            this.ultraGroupBox3.Controls.Add(this.label9);
            this.ultraGroupBox3.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox3.Location = new System.Drawing.Point(14, 14);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(356, 59);
            this.ultraGroupBox3.TabIndex = 3;
            this.ultraGroupBox3.Text = "Ball Count";
            // 
            // txtRow
            // 
            this.txtRow.BackColor = System.Drawing.SystemColors.Window;
            this.txtRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRow.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRow.Location = new System.Drawing.Point(248, 23);
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(92, 23);
            this.txtRow.TabIndex = 11;
            this.txtRow.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(191, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Rows :";
            // 
            // txtCol
            // 
            this.txtCol.BackColor = System.Drawing.SystemColors.Window;
            this.txtCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtCol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCol.Location = new System.Drawing.Point(91, 22);
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(92, 23);
            this.txtCol.TabIndex = 5;
            this.txtCol.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(15, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Columns :";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(381, 415);
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.txtYLocTol);
            this.ultraGroupBox6.Controls.Add(this.label24);
            this.ultraGroupBox6.Controls.Add(this.txtYLoc);
            this.ultraGroupBox6.Controls.Add(this.label25);
            this.ultraGroupBox6.Controls.Add(this.txtXLocTol);
            this.ultraGroupBox6.Controls.Add(this.label22);
            this.ultraGroupBox6.Controls.Add(this.txtXLoc);
            this.ultraGroupBox6.Controls.Add(this.label23);
            this.ultraGroupBox6.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox6.Location = new System.Drawing.Point(14, 107);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(356, 153);
            this.ultraGroupBox6.TabIndex = 12;
            this.ultraGroupBox6.Text = "Grid Location";
            // 
            // txtYLocTol
            // 
            this.txtYLocTol.BackColor = System.Drawing.SystemColors.Window;
            this.txtYLocTol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYLocTol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtYLocTol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYLocTol.Location = new System.Drawing.Point(197, 109);
            this.txtYLocTol.Name = "txtYLocTol";
            this.txtYLocTol.Size = new System.Drawing.Size(92, 23);
            this.txtYLocTol.TabIndex = 15;
            this.txtYLocTol.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label24.Location = new System.Drawing.Point(15, 115);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(170, 13);
            this.label24.TabIndex = 14;
            this.label24.Text = "Location Y Tolerence(%) :";
            // 
            // txtYLoc
            // 
            this.txtYLoc.BackColor = System.Drawing.SystemColors.Window;
            this.txtYLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYLoc.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtYLoc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYLoc.Location = new System.Drawing.Point(197, 80);
            this.txtYLoc.Name = "txtYLoc";
            this.txtYLoc.Size = new System.Drawing.Size(92, 23);
            this.txtYLoc.TabIndex = 13;
            this.txtYLoc.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label25.Location = new System.Drawing.Point(15, 84);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 13);
            this.label25.TabIndex = 12;
            this.label25.Text = "Grid Location Y :";
            // 
            // txtXLocTol
            // 
            this.txtXLocTol.BackColor = System.Drawing.SystemColors.Window;
            this.txtXLocTol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXLocTol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtXLocTol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXLocTol.Location = new System.Drawing.Point(197, 51);
            this.txtXLocTol.Name = "txtXLocTol";
            this.txtXLocTol.Size = new System.Drawing.Size(92, 23);
            this.txtXLocTol.TabIndex = 11;
            this.txtXLocTol.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label22.Location = new System.Drawing.Point(15, 57);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(170, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Location X Tolerence(%) :";
            // 
            // txtXLoc
            // 
            this.txtXLoc.BackColor = System.Drawing.SystemColors.Window;
            this.txtXLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXLoc.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtXLoc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXLoc.Location = new System.Drawing.Point(197, 22);
            this.txtXLoc.Name = "txtXLoc";
            this.txtXLoc.Size = new System.Drawing.Size(92, 23);
            this.txtXLoc.TabIndex = 5;
            this.txtXLoc.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label23.Location = new System.Drawing.Point(15, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = "Grid Location X :";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.txtAngleTol);
            this.ultraGroupBox5.Controls.Add(this.label20);
            this.ultraGroupBox5.Controls.Add(this.txtAngle);
            this.ultraGroupBox5.Controls.Add(this.label21);
            this.ultraGroupBox5.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ultraGroupBox5.Location = new System.Drawing.Point(14, 14);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(356, 87);
            this.ultraGroupBox5.TabIndex = 4;
            this.ultraGroupBox5.Text = "Grid Angle";
            // 
            // txtAngleTol
            // 
            this.txtAngleTol.BackColor = System.Drawing.SystemColors.Window;
            this.txtAngleTol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAngleTol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAngleTol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAngleTol.Location = new System.Drawing.Point(154, 51);
            this.txtAngleTol.Name = "txtAngleTol";
            this.txtAngleTol.Size = new System.Drawing.Size(92, 23);
            this.txtAngleTol.TabIndex = 11;
            this.txtAngleTol.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label20.Location = new System.Drawing.Point(15, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(140, 13);
            this.label20.TabIndex = 10;
            this.label20.Text = "Angle Tolerence(%) :";
            // 
            // txtAngle
            // 
            this.txtAngle.BackColor = System.Drawing.SystemColors.Window;
            this.txtAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAngle.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAngle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAngle.Location = new System.Drawing.Point(154, 22);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(92, 23);
            this.txtAngle.TabIndex = 5;
            this.txtAngle.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label21.Location = new System.Drawing.Point(15, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Angle(deg) :";
            // 
            // TabCtrlOther
            // 
            this.TabCtrlOther.Controls.Add(this.cboNozID);
            this.TabCtrlOther.Controls.Add(this.label15);
            this.TabCtrlOther.Controls.Add(this.CheckFeederAuto);
            this.TabCtrlOther.Controls.Add(this.listViewFeederAuto);
            this.TabCtrlOther.Controls.Add(this.label14);
            this.TabCtrlOther.Controls.Add(this.listViewPick);
            this.TabCtrlOther.Controls.Add(this.label13);
            this.TabCtrlOther.Controls.Add(this.listViewAxis);
            this.TabCtrlOther.Location = new System.Drawing.Point(1, 20);
            this.TabCtrlOther.Name = "TabCtrlOther";
            this.TabCtrlOther.Size = new System.Drawing.Size(381, 415);
            // 
            // cboNozID
            // 
            this.cboNozID.FormattingEnabled = true;
            this.cboNozID.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "Ra",
            "Rh",
            "LR",
            "LC",
            "P1",
            "P2"});
            this.cboNozID.Location = new System.Drawing.Point(114, 28);
            this.cboNozID.Name = "cboNozID";
            this.cboNozID.Size = new System.Drawing.Size(74, 21);
            this.cboNozID.TabIndex = 8;
            this.cboNozID.Text = "D";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(34, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "Nozzle ID";
            // 
            // CheckFeederAuto
            // 
            this.CheckFeederAuto.AutoSize = true;
            this.CheckFeederAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckFeederAuto.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CheckFeederAuto.Location = new System.Drawing.Point(37, 267);
            this.CheckFeederAuto.Name = "CheckFeederAuto";
            this.CheckFeederAuto.Size = new System.Drawing.Size(195, 17);
            this.CheckFeederAuto.TabIndex = 6;
            this.CheckFeederAuto.Text = "Feeder Auto Teach(mm)";
            this.CheckFeederAuto.UseVisualStyleBackColor = true;
            this.CheckFeederAuto.Visible = false;
            this.CheckFeederAuto.CheckedChanged += new System.EventHandler(this.CheckFeederAuto_CheckedChanged);
            // 
            // listViewFeederAuto
            // 
            this.listViewFeederAuto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFeederAuto.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listViewFeederAuto.Enabled = false;
            this.listViewFeederAuto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewFeederAuto.FullRowSelect = true;
            this.listViewFeederAuto.GridLines = true;
            this.listViewFeederAuto.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFeederAuto.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewFeederAuto.Location = new System.Drawing.Point(37, 289);
            this.listViewFeederAuto.MultiSelect = false;
            this.listViewFeederAuto.Name = "listViewFeederAuto";
            this.listViewFeederAuto.Scrollable = false;
            this.listViewFeederAuto.Size = new System.Drawing.Size(310, 49);
            this.listViewFeederAuto.TabIndex = 5;
            this.listViewFeederAuto.UseCompatibleStateImageBehavior = false;
            this.listViewFeederAuto.View = System.Windows.Forms.View.Details;
            this.listViewFeederAuto.Visible = false;
            // 
            // columnHeader12
            // 
            this.columnHeader12.DisplayIndex = 3;
            this.columnHeader12.Width = 1;
            // 
            // columnHeader7
            // 
            this.columnHeader7.DisplayIndex = 0;
            this.columnHeader7.Text = "Hole Size";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 105;
            // 
            // columnHeader8
            // 
            this.columnHeader8.DisplayIndex = 1;
            this.columnHeader8.Text = "X Offset";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.DisplayIndex = 2;
            this.columnHeader9.Text = "Y Offset";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 105;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(34, 170);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(187, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Pick And Place Time(ms)";
            // 
            // listViewPick
            // 
            this.listViewPick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewPick.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewPick.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewPick.FullRowSelect = true;
            this.listViewPick.GridLines = true;
            this.listViewPick.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPick.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2});
            this.listViewPick.Location = new System.Drawing.Point(37, 192);
            this.listViewPick.MultiSelect = false;
            this.listViewPick.Name = "listViewPick";
            this.listViewPick.Scrollable = false;
            this.listViewPick.Size = new System.Drawing.Size(310, 49);
            this.listViewPick.TabIndex = 3;
            this.listViewPick.UseCompatibleStateImageBehavior = false;
            this.listViewPick.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.DisplayIndex = 3;
            this.columnHeader11.Width = 1;
            // 
            // columnHeader4
            // 
            this.columnHeader4.DisplayIndex = 0;
            this.columnHeader4.Text = "Pick Time";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 105;
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 1;
            this.columnHeader5.Text = "Blow Time";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.DisplayIndex = 2;
            this.columnHeader6.Text = "Place Time";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 105;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(34, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Axis Speed(%)";
            // 
            // listViewAxis
            // 
            this.listViewAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewAxis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewAxis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewAxis.FullRowSelect = true;
            this.listViewAxis.GridLines = true;
            this.listViewAxis.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAxis.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3});
            this.listViewAxis.Location = new System.Drawing.Point(37, 93);
            this.listViewAxis.MultiSelect = false;
            this.listViewAxis.Name = "listViewAxis";
            this.listViewAxis.Scrollable = false;
            this.listViewAxis.Size = new System.Drawing.Size(310, 49);
            this.listViewAxis.TabIndex = 1;
            this.listViewAxis.UseCompatibleStateImageBehavior = false;
            this.listViewAxis.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.DisplayIndex = 3;
            this.columnHeader10.Width = 1;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "X-Y Speed";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 105;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "Z Speed";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "R Speed";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 105;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(294, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 31);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(189, 458);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(98, 31);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // TabCtrlPackage
            // 
            this.TabCtrlPackage.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabCtrlPackage.Controls.Add(this.TabCtrlGeneral);
            this.TabCtrlPackage.Controls.Add(this.TabCtrlOther);
            this.TabCtrlPackage.Controls.Add(this.TabCtrlBalls);
            this.TabCtrlPackage.Controls.Add(this.ultraTabPageControl1);
            this.TabCtrlPackage.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TabCtrlPackage.Location = new System.Drawing.Point(9, 8);
            this.TabCtrlPackage.Name = "TabCtrlPackage";
            this.TabCtrlPackage.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabCtrlPackage.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this.TabCtrlPackage.Size = new System.Drawing.Size(383, 436);
            this.TabCtrlPackage.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.CustomFill;
            this.TabCtrlPackage.TabIndex = 4;
            ultraTab5.TabPage = this.TabCtrlGeneral;
            ultraTab5.Text = "General";
            ultraTab1.TabPage = this.TabCtrlBalls;
            ultraTab1.Text = "Balls";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Ball Grid";
            ultraTab3.TabPage = this.TabCtrlOther;
            ultraTab3.Text = "Others";
            this.TabCtrlPackage.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(381, 415);
            // 
            // BGAPackageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 496);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.TabCtrlPackage);
            this.Name = "BGAPackageInfo";
            this.Text = "BGAPackageInfo";
            this.TabCtrlGeneral.ResumeLayout(false);
            this.TabCtrlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.TabCtrlBalls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            this.TabCtrlOther.ResumeLayout(false);
            this.TabCtrlOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabCtrlPackage)).EndInit();
            this.TabCtrlPackage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEdit;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabCtrlPackage;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl TabCtrlGeneral;
        private System.Windows.Forms.TextBox txtPackName;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.TextBox txtPackHeight;
        private System.Windows.Forms.TextBox txtPackWidth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPackLength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboSizeTol;
        private System.Windows.Forms.TextBox txtLEDLevel;
        private MediaSlider.MediaSlider SliderLEDLevel;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl TabCtrlOther;
        private System.Windows.Forms.ComboBox cboNozID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox CheckFeederAuto;
        private CustomListView.ListViewEx listViewFeederAuto;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label label14;
        private CustomListView.ListViewEx listViewPick;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label13;
        private CustomListView.ListViewEx listViewAxis;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl TabCtrlBalls;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.Button btnEditBall;
        private System.Windows.Forms.CheckBox chkMissBall;
        private System.Windows.Forms.TextBox txtBallHeight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtDiameter;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtYTol;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtXTol;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtYPitch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtXPitch;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.TextBox txtRow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCol;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private System.Windows.Forms.TextBox txtYLocTol;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtYLoc;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtXLocTol;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtXLoc;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private System.Windows.Forms.TextBox txtAngleTol;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtAngle;
        private System.Windows.Forms.Label label21;
    }
}
