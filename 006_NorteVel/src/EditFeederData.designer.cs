using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace NorteVel
{
    partial class EditFeederData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label label1;

        private Label label2;

        private Label label4;

        private Label label5;

        private Label label6;

        private UltraLabel lblFeedNo;

        private UltraLabel lblNextFeedNo;

        private UltraGroupBox grpFeederNo;

        private Label label3;

        private UltraGroupBox ultraGroupBox1;

        private Label label8;

        private Label label7;

        private TextBox txtZ;

        private TextBox txtR;

        private TextBox txtY;

        private TextBox txtX;

        private UltraGroupBox ultraGroupBox3;

        private Button btnGo;

        private Button btnTeaching;

        private Button btnFeeding;

        private UltraGroupBox ultraGroupBox4;

        private Button btnNext;

        private Button btnPreview;

        private Button btnOK;

        private Button btnCancel;

        private Panel pnlMove;

        private UltraGroupBox ultraGroupBox2;

        private NumericUpDown udFeedDelay;

        private NumericUpDown udPickRetry;

        private Label label11;

        private Label label14;

        private ComboBox cboFeedPitch;

        private Label label13;

        private ComboBox cboReelType;

        private Label label12;

        private ComboBox cboFeederType;

        private Label label10;

        private Button btnFeederSync;

        private Label label9;

        private Button btnTBox;

        private Button btnTwoTeach;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditFeederData));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            label1 = new Label();
            label2 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            lblFeedNo = new UltraLabel();
            lblNextFeedNo = new UltraLabel();
            grpFeederNo = new UltraGroupBox();
            label3 = new Label();
            ultraGroupBox1 = new UltraGroupBox();
            txtZ = new TextBox();
            txtR = new TextBox();
            txtY = new TextBox();
            txtX = new TextBox();
            label9 = new Label();
            label8 = new Label();
            label7 = new Label();
            ultraGroupBox3 = new UltraGroupBox();
            btnTwoTeach = new Button();
            btnTBox = new Button();
            btnGo = new Button();
            btnTeaching = new Button();
            btnFeeding = new Button();
            ultraGroupBox4 = new UltraGroupBox();
            btnNext = new Button();
            btnPreview = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            pnlMove = new Panel();
            ultraGroupBox2 = new UltraGroupBox();
            btnFeederSync = new Button();
            udFeedDelay = new NumericUpDown();
            udPickRetry = new NumericUpDown();
            label11 = new Label();
            label14 = new Label();
            cboFeedPitch = new ComboBox();
            label13 = new Label();
            cboReelType = new ComboBox();
            label12 = new Label();
            cboFeederType = new ComboBox();
            label10 = new Label();
            ((ISupportInitialize)grpFeederNo).BeginInit();
            grpFeederNo.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox3).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox4).BeginInit();
            ultraGroupBox4.SuspendLayout();
            pnlMove.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)udFeedDelay).BeginInit();
            ((ISupportInitialize)udPickRetry).BeginInit();
            SuspendLayout();
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.White;
            label1.Name = "label1";
            label1.MouseDown += new MouseEventHandler(pnlMove_MouseDown);
            label1.MouseMove += new MouseEventHandler(pnlMove_MouseMove);
            label1.MouseUp += new MouseEventHandler(pnlMove_MouseUp);
            resources.ApplyResources(label2, "label2");
            label2.BackColor = Color.Transparent;
            label2.Name = "label2";
            resources.ApplyResources(label4, "label4");
            label4.BackColor = Color.Transparent;
            label4.Name = "label4";
            resources.ApplyResources(label5, "label5");
            label5.BackColor = Color.Transparent;
            label5.Name = "label5";
            resources.ApplyResources(label6, "label6");
            label6.BackColor = Color.Transparent;
            label6.Name = "label6";
            resources.ApplyResources(lblFeedNo, "lblFeedNo");
            appearance1.BackColor = Color.DimGray;
            appearance1.BackColor2 = Color.White;
            appearance1.BackGradientStyle = GradientStyle.Vertical;
            appearance1.ForeColor = Color.White;
            resources.ApplyResources(appearance1, "appearance1");
            lblFeedNo.Appearance = appearance1;
            lblFeedNo.BorderStyleInner = UIElementBorderStyle.Inset;
            lblFeedNo.Name = "lblFeedNo";
            resources.ApplyResources(lblNextFeedNo, "lblNextFeedNo");
            appearance2.BackColor = Color.DimGray;
            appearance2.BackColor2 = Color.White;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.ForeColor = Color.White;
            resources.ApplyResources(appearance2, "appearance2");
            lblNextFeedNo.Appearance = appearance2;
            lblNextFeedNo.BorderStyleInner = UIElementBorderStyle.Inset;
            lblNextFeedNo.Name = "lblNextFeedNo";
            resources.ApplyResources(grpFeederNo, "grpFeederNo");
            appearance3.BackColor = Color.White;
            resources.ApplyResources(appearance3, "appearance3");
            grpFeederNo.Appearance = appearance3;
            grpFeederNo.BorderStyle = GroupBoxBorderStyle.IntegratedOffice;
            grpFeederNo.Controls.Add(label2);
            grpFeederNo.Controls.Add(lblFeedNo);
            grpFeederNo.Controls.Add(lblNextFeedNo);
            grpFeederNo.Controls.Add(label3);
            appearance4.BackColor = Color.FromArgb(192, 64, 0);
            appearance4.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance4.BackGradientStyle = GradientStyle.Elevated;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance4.ForeColor = Color.White;
            appearance4.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance4, "appearance4");
            grpFeederNo.HeaderAppearance = appearance4;
            grpFeederNo.HeaderBorderStyle = UIElementBorderStyle.Rounded1;
            grpFeederNo.Name = "grpFeederNo";
            resources.ApplyResources(label3, "label3");
            label3.BackColor = Color.Transparent;
            label3.Name = "label3";
            resources.ApplyResources(ultraGroupBox1, "ultraGroupBox1");
            appearance5.BackColor = Color.White;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGroupBox1.Appearance = appearance5;
            ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.IntegratedOffice;
            ultraGroupBox1.Controls.Add(txtZ);
            ultraGroupBox1.Controls.Add(txtR);
            ultraGroupBox1.Controls.Add(txtY);
            ultraGroupBox1.Controls.Add(txtX);
            ultraGroupBox1.Controls.Add(label9);
            ultraGroupBox1.Controls.Add(label8);
            ultraGroupBox1.Controls.Add(label7);
            ultraGroupBox1.Controls.Add(label4);
            ultraGroupBox1.Controls.Add(label5);
            ultraGroupBox1.Controls.Add(label6);
            appearance6.BackColor = Color.FromArgb(192, 64, 0);
            appearance6.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance6.BackGradientStyle = GradientStyle.Elevated;
            appearance6.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance6.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString1");
            appearance6.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString1");
            appearance6.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            appearance6.ForeColor = Color.White;
            appearance6.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGroupBox1.HeaderAppearance = appearance6;
            ultraGroupBox1.HeaderBorderStyle = UIElementBorderStyle.Rounded1;
            ultraGroupBox1.Name = "ultraGroupBox1";
            resources.ApplyResources(txtZ, "txtZ");
            txtZ.BackColor = Color.DimGray;
            txtZ.ForeColor = Color.White;
            txtZ.Name = "txtZ";
            txtZ.TextChanged += new EventHandler(TextBox_TextChanged);
            resources.ApplyResources(txtR, "txtR");
            txtR.BackColor = Color.DimGray;
            txtR.ForeColor = Color.White;
            txtR.Name = "txtR";
            txtR.TextChanged += new EventHandler(TextBox_TextChanged);
            resources.ApplyResources(txtY, "txtY");
            txtY.BackColor = Color.DimGray;
            txtY.ForeColor = Color.White;
            txtY.Name = "txtY";
            txtY.TextChanged += new EventHandler(TextBox_TextChanged);
            resources.ApplyResources(txtX, "txtX");
            txtX.BackColor = Color.DimGray;
            txtX.ForeColor = Color.White;
            txtX.Name = "txtX";
            txtX.TextChanged += new EventHandler(TextBox_TextChanged);
            resources.ApplyResources(label9, "label9");
            label9.BackColor = Color.Transparent;
            label9.Name = "label9";
            resources.ApplyResources(label8, "label8");
            label8.BackColor = Color.Transparent;
            label8.Name = "label8";
            resources.ApplyResources(label7, "label7");
            label7.BackColor = Color.Transparent;
            label7.Name = "label7";
            resources.ApplyResources(ultraGroupBox3, "ultraGroupBox3");
            appearance7.BackColor = Color.White;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGroupBox3.Appearance = appearance7;
            ultraGroupBox3.BorderStyle = GroupBoxBorderStyle.IntegratedOffice;
            ultraGroupBox3.Controls.Add(btnTwoTeach);
            ultraGroupBox3.Controls.Add(btnTBox);
            ultraGroupBox3.Controls.Add(btnGo);
            ultraGroupBox3.Controls.Add(btnTeaching);
            ultraGroupBox3.Controls.Add(btnFeeding);
            appearance8.BackColor = Color.FromArgb(192, 64, 0);
            appearance8.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance8.BackGradientStyle = GradientStyle.Elevated;
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance8.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString2");
            appearance8.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString2");
            appearance8.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString2");
            appearance8.ForeColor = Color.White;
            appearance8.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGroupBox3.HeaderAppearance = appearance8;
            ultraGroupBox3.HeaderBorderStyle = UIElementBorderStyle.Rounded1;
            ultraGroupBox3.Name = "ultraGroupBox3";
            resources.ApplyResources(btnTwoTeach, "btnTwoTeach");
            btnTwoTeach.BackColor = Color.Maroon;
            btnTwoTeach.FlatAppearance.BorderSize = 0;
            btnTwoTeach.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnTwoTeach.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnTwoTeach.ForeColor = Color.White;
            btnTwoTeach.Name = "btnTwoTeach";
            btnTwoTeach.UseVisualStyleBackColor = false;
            btnTwoTeach.Click += new EventHandler(btnTwoTeach_Click);
            resources.ApplyResources(btnTBox, "btnTBox");
            btnTBox.BackColor = Color.Maroon;
            btnTBox.FlatAppearance.BorderSize = 0;
            btnTBox.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnTBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnTBox.ForeColor = Color.White;
            btnTBox.Name = "btnTBox";
            btnTBox.UseVisualStyleBackColor = false;
            btnTBox.Click += new EventHandler(btnTBox_Click);
            resources.ApplyResources(btnGo, "btnGo");
            btnGo.BackColor = Color.Maroon;
            btnGo.FlatAppearance.BorderSize = 0;
            btnGo.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnGo.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnGo.ForeColor = Color.White;
            btnGo.Name = "btnGo";
            btnGo.UseVisualStyleBackColor = false;
            mGoClicked = false;
            btnGo.Click += new EventHandler(btnGo_Click);
            resources.ApplyResources(btnTeaching, "btnTeaching");
            btnTeaching.BackColor = Color.Maroon;
            btnTeaching.FlatAppearance.BorderSize = 0;
            btnTeaching.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnTeaching.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnTeaching.ForeColor = Color.White;
            btnTeaching.Name = "btnTeaching";
            btnTeaching.UseVisualStyleBackColor = false;
            btnTeaching.Click += new EventHandler(btnTeaching_Click);
            resources.ApplyResources(btnFeeding, "btnFeeding");
            btnFeeding.BackColor = Color.Maroon;
            btnFeeding.FlatAppearance.BorderSize = 0;
            btnFeeding.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnFeeding.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnFeeding.ForeColor = Color.White;
            btnFeeding.Name = "btnFeeding";
            btnFeeding.UseVisualStyleBackColor = false;
            btnFeeding.Click += new EventHandler(btnFeeding_Click);
            resources.ApplyResources(ultraGroupBox4, "ultraGroupBox4");
            appearance9.BackColor = Color.White;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGroupBox4.Appearance = appearance9;
            ultraGroupBox4.BorderStyle = GroupBoxBorderStyle.IntegratedOffice;
            ultraGroupBox4.Controls.Add(btnNext);
            ultraGroupBox4.Controls.Add(btnPreview);
            appearance10.BackColor = Color.FromArgb(192, 64, 0);
            appearance10.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance10.BackGradientStyle = GradientStyle.Elevated;
            appearance10.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance10.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString3");
            appearance10.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString3");
            appearance10.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString3");
            appearance10.ForeColor = Color.White;
            appearance10.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance10, "appearance10");
            ultraGroupBox4.HeaderAppearance = appearance10;
            ultraGroupBox4.HeaderBorderStyle = UIElementBorderStyle.Rounded1;
            ultraGroupBox4.Name = "ultraGroupBox4";
            resources.ApplyResources(btnNext, "btnNext");
            btnNext.BackColor = Color.FromArgb(255, 128, 0);
            btnNext.FlatAppearance.BorderSize = 0;
            btnNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 0);
            btnNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 192, 0);
            btnNext.ForeColor = Color.White;
            btnNext.Name = "btnNext";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Enabled = false;
            btnNext.Click += new EventHandler(btnNext_Click);
            resources.ApplyResources(btnPreview, "btnPreview");
            btnPreview.BackColor = Color.FromArgb(255, 128, 0);
            btnPreview.FlatAppearance.BorderSize = 0;
            btnPreview.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 0);
            btnPreview.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 192, 0);
            btnPreview.ForeColor = Color.White;
            btnPreview.Name = "btnPreview";
            btnPreview.UseVisualStyleBackColor = false;
            btnPreview.Enabled = false;
            btnPreview.Click += new EventHandler(btnPreview_Click);
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.BackColor = Color.White;
            btnOK.BackgroundImage = NorteVel.Properties.Resources.btnImage;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnOK.ForeColor = Color.White;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnOK.MouseLeave += new EventHandler(btn_MouseLeave);
            btnOK.MouseHover += new EventHandler(btn_MouseHover);
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.BackColor = Color.White;
            btnCancel.BackgroundImage = NorteVel.Properties.Resources.btnImage;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnCancel.MouseLeave += new EventHandler(btn_MouseLeave);
            btnCancel.MouseHover += new EventHandler(btn_MouseHover);
            resources.ApplyResources(pnlMove, "pnlMove");
            pnlMove.BackColor = Color.Transparent;
            pnlMove.Controls.Add(label1);
            pnlMove.Name = "pnlMove";
            pnlMove.MouseDown += new MouseEventHandler(pnlMove_MouseDown);
            pnlMove.MouseMove += new MouseEventHandler(pnlMove_MouseMove);
            pnlMove.MouseUp += new MouseEventHandler(pnlMove_MouseUp);
            resources.ApplyResources(ultraGroupBox2, "ultraGroupBox2");
            appearance11.BackColor = Color.White;
            resources.ApplyResources(appearance11, "appearance11");
            ultraGroupBox2.Appearance = appearance11;
            ultraGroupBox2.BorderStyle = GroupBoxBorderStyle.IntegratedOffice;
            ultraGroupBox2.Controls.Add(btnFeederSync);
            ultraGroupBox2.Controls.Add(udFeedDelay);
            ultraGroupBox2.Controls.Add(udPickRetry);
            ultraGroupBox2.Controls.Add(label11);
            ultraGroupBox2.Controls.Add(label14);
            ultraGroupBox2.Controls.Add(cboFeedPitch);
            ultraGroupBox2.Controls.Add(label13);
            ultraGroupBox2.Controls.Add(cboReelType);
            ultraGroupBox2.Controls.Add(label12);
            ultraGroupBox2.Controls.Add(cboFeederType);
            ultraGroupBox2.Controls.Add(label10);
            appearance12.BackColor = Color.FromArgb(192, 64, 0);
            appearance12.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance12.BackGradientStyle = GradientStyle.Elevated;
            appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            appearance12.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString4");
            appearance12.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString4");
            appearance12.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString4");
            appearance12.ForeColor = Color.White;
            appearance12.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance12, "appearance12");
            ultraGroupBox2.HeaderAppearance = appearance12;
            ultraGroupBox2.HeaderBorderStyle = UIElementBorderStyle.Rounded1;
            ultraGroupBox2.Name = "ultraGroupBox2";
            resources.ApplyResources(btnFeederSync, "btnFeederSync");
            btnFeederSync.BackColor = Color.Maroon;
            btnFeederSync.FlatAppearance.BorderSize = 0;
            btnFeederSync.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnFeederSync.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnFeederSync.ForeColor = Color.White;
            btnFeederSync.Name = "btnFeederSync";
            btnFeederSync.UseVisualStyleBackColor = false;
            btnFeederSync.Click += new EventHandler(btnFeederSync_Click);
            resources.ApplyResources(udFeedDelay, "udFeedDelay");
            udFeedDelay.Increment = new decimal(new int[]
            {
                100,
                0,
                0,
                0
            });
            udFeedDelay.Maximum = new decimal(new int[]
            {
                32767,
                0,
                0,
                0
            });
            udFeedDelay.Name = "udFeedDelay";
            udFeedDelay.ValueChanged += new EventHandler(udPickRetry_ValueChanged);
            resources.ApplyResources(udPickRetry, "udPickRetry");
            udPickRetry.Maximum = new decimal(new int[]
            {
                10,
                0,
                0,
                0
            });
            udPickRetry.Name = "udPickRetry";
            udPickRetry.ValueChanged += new EventHandler(udPickRetry_ValueChanged);
            resources.ApplyResources(label11, "label11");
            label11.BackColor = Color.Transparent;
            label11.Name = "label11";
            resources.ApplyResources(label14, "label14");
            label14.BackColor = Color.Transparent;
            label14.Name = "label14";
            resources.ApplyResources(cboFeedPitch, "cboFeedPitch");
            cboFeedPitch.FormattingEnabled = true;
            cboFeedPitch.Items.AddRange(new object[]
            {
                resources.GetString("cboFeedPitch.Items"),
                resources.GetString("cboFeedPitch.Items1"),
                resources.GetString("cboFeedPitch.Items2"),
                resources.GetString("cboFeedPitch.Items3"),
                resources.GetString("cboFeedPitch.Items4"),
                resources.GetString("cboFeedPitch.Items5"),
                resources.GetString("cboFeedPitch.Items6"),
                resources.GetString("cboFeedPitch.Items7"),
                resources.GetString("cboFeedPitch.Items8"),
                resources.GetString("cboFeedPitch.Items9"),
                resources.GetString("cboFeedPitch.Items10"),
                resources.GetString("cboFeedPitch.Items11"),
                resources.GetString("cboFeedPitch.Items12"),
                resources.GetString("cboFeedPitch.Items13"),
                resources.GetString("cboFeedPitch.Items14"),
                resources.GetString("cboFeedPitch.Items15")
            });
            cboFeedPitch.Name = "cboFeedPitch";
            cboFeedPitch.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            resources.ApplyResources(label13, "label13");
            label13.BackColor = Color.Transparent;
            label13.Name = "label13";
            resources.ApplyResources(cboReelType, "cboReelType");
            cboReelType.FormattingEnabled = true;
            cboReelType.Items.AddRange(new object[]
            {
                resources.GetString("cboReelType.Items"),
                resources.GetString("cboReelType.Items1"),
                resources.GetString("cboReelType.Items2")
            });
            cboReelType.Name = "cboReelType";
            cboReelType.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            resources.ApplyResources(label12, "label12");
            label12.BackColor = Color.Transparent;
            label12.Name = "label12";
            resources.ApplyResources(cboFeederType, "cboFeederType");
            cboFeederType.FormattingEnabled = true;
            cboFeederType.Items.AddRange(new object[]
            {
                resources.GetString("cboFeederType.Items"),
                resources.GetString("cboFeederType.Items1"),
                resources.GetString("cboFeederType.Items2"),
                resources.GetString("cboFeederType.Items3"),
                resources.GetString("cboFeederType.Items4"),
                resources.GetString("cboFeederType.Items5"),
                resources.GetString("cboFeederType.Items6"),
                resources.GetString("cboFeederType.Items7"),
                resources.GetString("cboFeederType.Items8"),
                resources.GetString("cboFeederType.Items9"),
                resources.GetString("cboFeederType.Items10"),
                resources.GetString("cboFeederType.Items11")
            });
            cboFeederType.Name = "cboFeederType";
            cboFeederType.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            resources.ApplyResources(label10, "label10");
            label10.BackColor = Color.Transparent;
            label10.Name = "label10";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = NorteVel.Properties.Resources.OpenFile;
            Controls.Add(ultraGroupBox2);
            Controls.Add(pnlMove);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(ultraGroupBox4);
            Controls.Add(ultraGroupBox3);
            Controls.Add(ultraGroupBox1);
            Controls.Add(grpFeederNo);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "EditFeederData";
            Load += new EventHandler(EditFeederData_Load);
            ((ISupportInitialize)grpFeederNo).EndInit();
            grpFeederNo.ResumeLayout(false);
            grpFeederNo.PerformLayout();
            ((ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)ultraGroupBox3).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ((ISupportInitialize)ultraGroupBox4).EndInit();
            ultraGroupBox4.ResumeLayout(false);
            pnlMove.ResumeLayout(false);
            pnlMove.PerformLayout();
            ((ISupportInitialize)ultraGroupBox2).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ultraGroupBox2.PerformLayout();
            ((ISupportInitialize)udFeedDelay).EndInit();
            ((ISupportInitialize)udPickRetry).EndInit();
            ResumeLayout(false);
        }
    }
}
