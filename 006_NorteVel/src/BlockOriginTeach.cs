/*
 * A borderless dialog computes a block origin offset from a taught head position. The caller sets
 * blockNo before showing it, and Load uses that index to select the block and to fill the angle
 * from its stored rotation. The reference X/Y comes either from one of the first two MarkInfo
 * offsets or from manual entry, chosen by rdRef. Teach sends a request over the socket and reads
 * the head X/Y from the reply. It then subtracts the PCB origin and the rotated reference, and
 * shows the result. OK parses the result boxes and the angle into the public fields, and the title
 * panel and label drag the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public class BlockOriginTeach : Form
    {
        /// <summary>
        /// Zero-based index shared by cboBlock and BlkInfo; Load indexes BlkInfo with it, so it
        /// must be in range before the form loads.
        /// </summary>
        public int blockNo;
        public float resultX;
        public float resultY;
        public float angle;
        /// <summary>
        /// Set on mouse down over the title and cleared on mouse up; the two points record the
        /// cursor and the form location at the press.
        /// </summary>
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;
        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Infragistics.Win.Misc.UltraGroupBox ugrpRef;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdRef;
        private Infragistics.Win.Misc.UltraGroupBox ugrpBlock;
        private Label label1;
        private ComboBox cboBlock;
        private Label label2;
        private TextBox txtAngle;
        private Infragistics.Win.Misc.UltraGroupBox ugrpRefPos;
        private TextBox txtRefX;
        private TextBox txtRefY;
        private Label label3;
        private Label label4;
        private Infragistics.Win.Misc.UltraGroupBox rdResult;
        private TextBox txtResultX;
        private TextBox txtResultY;
        private Label label5;
        private Label label6;
        private Panel pnlMove;
        private Label lblTitle;
        private Button btnTeach;

        public BlockOriginTeach()
        {
            this.InitializeComponent();
            // Items are "1".."BlockNo", so index i maps to BlkInfo[i]; with BlockNo 3 the list is
            // "1","2","3".
            for (int i = 0; i < Global.g_JobData.options.BlockNo; i++)
            {
                this.cboBlock.Items.Add((i + 1).ToString());
            }
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
            // Only btnCancel has its own hover image, while mouse leave restores btnImage on
            // either button.
            Button button = (Button)sender;
            if (button.Name == "btnCancel")
            {
                this.btnCancel.BackgroundImage = NorteVel.Properties.Resources.btnCancelUp;
            }
            else
            {
                button.BackgroundImage = NorteVel.Properties.Resources.btnUp;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = NorteVel.Properties.Resources.btnImage;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // blockNo is taken even when parsing fails. Setting DialogResult back to None
            // overrides btnOK's OK result and keeps the dialog open. Values are rounded to 3
            // decimals, so 12.34567 becomes 12.346.
            this.blockNo = this.cboBlock.SelectedIndex;
            float x, y, r;
            if (!float.TryParse(this.txtResultX.Text, out x) || !float.TryParse(this.txtResultY.Text, out y) || !float.TryParse(this.txtAngle.Text, out r))
            {
                base.DialogResult = DialogResult.None;
                return;
            }
            this.resultX = (float)Math.Round(x, 3);
            this.resultY = (float)Math.Round(y, 3);
            this.angle = (float)Math.Round(r, 3);
        }

        private void btnTeach_Click(object sender, EventArgs e)
        {
            float refX = 0f;
            float refY = 0f;
            float originX = 0f;
            float originY = 0f;
            float rotation = 0f;
            float headX = 0f;
            float headY = 0f;
            // The fields are zeroed up front, but the text boxes are only rewritten after a good
            // reply, and OK reparses whatever they still show.
            this.resultX = 0f;
            this.resultY = 0f;
            if (!float.TryParse(this.txtRefX.Text, out refX))
            {
                Global.MessageOpen("Reference X 값이 잘못 들어갔습니다.", Define.M_ERROR);
            }
            else if (!float.TryParse(this.txtRefY.Text, out refY))
            {
                Global.MessageOpen("Reference Y 값이 잘못 들어갔습니다.", Define.M_ERROR);
            }
            else if (!float.TryParse(this.txtAngle.Text, out rotation))
            {
                Global.MessageOpen("Rotation 값이 잘못 들어갔습니다.", Define.M_ERROR);
            }
            else
            {
                refX = Convert.ToSingle(this.txtRefX.Text);
                refY = Convert.ToSingle(this.txtRefY.Text);
                // The request is "A3010"/"I1" with one body value 1. It is sent only while both
                // state flags are true, and the reply must be "A3011"/"F15" before its first two
                // floats are read as head X and Y. Otherwise nothing changes and no message
                // appears.
                Global.g_Protocols.SendClearData();
                Global.g_Protocols.SND_ProcessMsg = "A3010";
                Global.g_Protocols.SND_HeadMsg = "I1";
                Global.g_Protocols.SND_BODY_ARRAY.Add(1);
                string strError = string.Empty;
                if (Define.SocketClientState && Define.NetWorkState && Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strError) && (Global.g_Protocols.RCV_ProcessMsg == "A3011") && (Global.g_Protocols.RCV_HeadMsg == "F15"))
                {
                    headX = Global.g_Protocols.MCS_RCV_FLOAT[0];
                    headY = Global.g_Protocols.MCS_RCV_FLOAT[1];
                    // 0.017453292 converts degrees to radians. The result is head minus origin
                    // minus the reference rotated by the angle. For example, with angle 90, ref
                    // (1,0), head (10,5) and origin (2,1), the rotated ref is (0,1), giving result
                    // (8,3).
                    float f = Convert.ToSingle(this.txtAngle.Text) * 0.017453292f;
                    originX = Define.PCBFixPosX + Global.g_JobData.pcbData.PCBOrg.x;
                    originY = Define.PCBFixPosY + Global.g_JobData.pcbData.PCBOrg.y;
                    this.resultX = (headX - originX) - (float)((Math.Cos(f) * refX) - (Math.Sin(f) * refY));
                    this.resultY = (headY - originY) - (float)((Math.Sin(f) * refX) + (Math.Cos(f) * refY));
                    this.txtResultX.Text = string.Format("{0:F3}", this.resultX);
                    this.txtResultY.Text = string.Format("{0:F3}", this.resultY);
                }
            }
        }

        private void BlockOriginTeach_Load(object sender, EventArgs e)
        {
            // Starts on index 2, the branch of rdRef_ValueChanged that clears and enables the
            // reference boxes.
            this.rdRef.CheckedIndex = 2;
            this.cboBlock.SelectedIndex = this.blockNo;
            this.txtAngle.Text = Global.g_JobData.pcbData.BlkInfo[this.blockNo].Org.r.ToString();
        }

        private void cboBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the block overwrites any typed angle with that block's stored rotation.
            this.blockNo = this.cboBlock.SelectedIndex;
            this.txtAngle.Text = Global.g_JobData.pcbData.BlkInfo[this.blockNo].Org.r.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BlockOriginTeach));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem item2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem item3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.ugrpRef = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdRef = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugrpBlock = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtAngle = new TextBox();
            this.label1 = new Label();
            this.cboBlock = new ComboBox();
            this.label2 = new Label();
            this.ugrpRefPos = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRefX = new TextBox();
            this.txtRefY = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.rdResult = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtResultX = new TextBox();
            this.txtResultY = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.pnlMove = new Panel();
            this.lblTitle = new Label();
            this.btnTeach = new Button();
            ((ISupportInitialize)this.ugrpRef).BeginInit();
            this.ugrpRef.SuspendLayout();
            ((ISupportInitialize)this.rdRef).BeginInit();
            ((ISupportInitialize)this.ugrpBlock).BeginInit();
            this.ugrpBlock.SuspendLayout();
            ((ISupportInitialize)this.ugrpRefPos).BeginInit();
            this.ugrpRefPos.SuspendLayout();
            ((ISupportInitialize)this.rdResult).BeginInit();
            this.rdResult.SuspendLayout();
            this.pnlMove.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = Color.White;
            this.btnOK.BackgroundImage = NorteVel.Properties.Resources.btnImage;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xff, 0x80, 0x80);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0x80, 0x80);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnOK.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.btnOK.MouseHover += new EventHandler(this.btn_MouseHover);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.BackgroundImage = NorteVel.Properties.Resources.btnImage;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xff, 0x80, 0x80);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0x80, 0x80);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.btnCancel.MouseHover += new EventHandler(this.btn_MouseHover);
            resources.ApplyResources(this.ugrpRef, "ugrpRef");
            appearance.BackColor = Color.White;
            appearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints");
            appearance.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance, "appearance1");
            this.ugrpRef.Appearance = appearance;
            this.ugrpRef.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderOnly;
            this.ugrpRef.Controls.Add(this.rdRef);
            appearance2.BackColor = Color.FromArgb(0xc0, 0x40, 0);
            appearance2.BackColor2 = Color.FromArgb(0xff, 0xc0, 0x80);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            appearance2.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString4");
            appearance2.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString4");
            appearance2.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString4");
            appearance2.ForeColor = Color.White;
            appearance2.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance2, "appearance5");
            this.ugrpRef.HeaderAppearance = appearance2;
            this.ugrpRef.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugrpRef.Name = "ugrpRef";
            resources.ApplyResources(this.rdRef, "rdRef");
            this.rdRef.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rdRef.CheckedIndex = 0;
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance3.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString1");
            appearance3.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints1");
            appearance3.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString1");
            appearance3.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            appearance3.ForeColor = Color.Black;
            resources.ApplyResources(appearance3, "appearance2");
            item.Appearance = appearance3;
            item.CheckState = CheckState.Checked;
            item.DataValue = "Default Item";
            resources.ApplyResources(item, "valueListItem1");
            item.ForceApplyResources = "";
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString2");
            appearance4.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints2");
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString2");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString2");
            appearance4.ForeColor = Color.Black;
            resources.ApplyResources(appearance4, "appearance3");
            item2.Appearance = appearance4;
            item2.DataValue = "ValueListItem1";
            resources.ApplyResources(item2, "valueListItem2");
            item2.ForceApplyResources = "";
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance7.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString3");
            appearance7.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints3");
            appearance7.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString3");
            appearance7.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString3");
            appearance7.ForeColor = Color.Black;
            resources.ApplyResources(appearance7, "appearance4");
            item3.Appearance = appearance7;
            item3.DataValue = "ValueListItem2";
            resources.ApplyResources(item3, "valueListItem3");
            item3.ForceApplyResources = "";
            this.rdRef.Items.AddRange(new Infragistics.Win.ValueListItem[] { item, item2, item3 });
            this.rdRef.ItemSpacingHorizontal = 15;
            this.rdRef.ItemSpacingVertical = 10;
            this.rdRef.Name = "rdRef";
            this.rdRef.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.rdRef.ValueChanged += new EventHandler(this.rdRef_ValueChanged);
            resources.ApplyResources(this.ugrpBlock, "ugrpBlock");
            appearance8.BackColor = Color.White;
            resources.ApplyResources(appearance8, "appearance6");
            this.ugrpBlock.Appearance = appearance8;
            this.ugrpBlock.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderOnly;
            this.ugrpBlock.Controls.Add(this.txtAngle);
            this.ugrpBlock.Controls.Add(this.label1);
            this.ugrpBlock.Controls.Add(this.cboBlock);
            this.ugrpBlock.Controls.Add(this.label2);
            appearance9.BackColor = Color.FromArgb(0xc0, 0x40, 0);
            appearance9.BackColor2 = Color.FromArgb(0xff, 0xc0, 0x80);
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
            appearance9.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString5");
            appearance9.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString5");
            appearance9.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString5");
            appearance9.ForeColor = Color.White;
            appearance9.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance9, "appearance7");
            this.ugrpBlock.HeaderAppearance = appearance9;
            this.ugrpBlock.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugrpBlock.Name = "ugrpBlock";
            resources.ApplyResources(this.txtAngle, "txtAngle");
            this.txtAngle.Name = "txtAngle";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.Name = "label1";
            resources.ApplyResources(this.cboBlock, "cboBlock");
            this.cboBlock.FormattingEnabled = true;
            this.cboBlock.Name = "cboBlock";
            this.cboBlock.SelectedIndexChanged += new EventHandler(this.cboBlock_SelectedIndexChanged);
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            resources.ApplyResources(this.ugrpRefPos, "ugrpRefPos");
            appearance10.BackColor = Color.White;
            resources.ApplyResources(appearance10, "appearance8");
            this.ugrpRefPos.Appearance = appearance10;
            this.ugrpRefPos.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderOnly;
            this.ugrpRefPos.Controls.Add(this.txtRefX);
            this.ugrpRefPos.Controls.Add(this.txtRefY);
            this.ugrpRefPos.Controls.Add(this.label3);
            this.ugrpRefPos.Controls.Add(this.label4);
            appearance11.BackColor = Color.FromArgb(0xc0, 0x40, 0);
            appearance11.BackColor2 = Color.FromArgb(0xff, 0xc0, 0x80);
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.FontData.BoldAsString = resources.GetString("resource.BoldAsString6");
            appearance11.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString6");
            appearance11.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString6");
            appearance11.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString6");
            appearance11.ForeColor = Color.White;
            appearance11.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance11, "appearance9");
            this.ugrpRefPos.HeaderAppearance = appearance11;
            this.ugrpRefPos.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugrpRefPos.Name = "ugrpRefPos";
            resources.ApplyResources(this.txtRefX, "txtRefX");
            this.txtRefX.Name = "txtRefX";
            resources.ApplyResources(this.txtRefY, "txtRefY");
            this.txtRefY.Name = "txtRefY";
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.Name = "label4";
            resources.ApplyResources(this.rdResult, "rdResult");
            appearance5.BackColor = Color.White;
            resources.ApplyResources(appearance5, "appearance10");
            this.rdResult.Appearance = appearance5;
            this.rdResult.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderOnly;
            this.rdResult.Controls.Add(this.txtResultX);
            this.rdResult.Controls.Add(this.txtResultY);
            this.rdResult.Controls.Add(this.label5);
            this.rdResult.Controls.Add(this.label6);
            appearance6.BackColor = Color.FromArgb(0xc0, 0x40, 0);
            appearance6.BackColor2 = Color.FromArgb(0xff, 0xc0, 0x80);
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.FontData.BoldAsString = resources.GetString("resource.BoldAsString7");
            appearance6.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString7");
            appearance6.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString7");
            appearance6.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString7");
            appearance6.ForeColor = Color.White;
            appearance6.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance6, "appearance11");
            this.rdResult.HeaderAppearance = appearance6;
            this.rdResult.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.rdResult.Name = "rdResult";
            resources.ApplyResources(this.txtResultX, "txtResultX");
            this.txtResultX.Name = "txtResultX";
            resources.ApplyResources(this.txtResultY, "txtResultY");
            this.txtResultY.Name = "txtResultY";
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.Name = "label5";
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.Transparent;
            this.label6.Name = "label6";
            resources.ApplyResources(this.pnlMove, "pnlMove");
            this.pnlMove.BackColor = Color.Transparent;
            this.pnlMove.Controls.Add(this.lblTitle);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.MouseDown += new MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new MouseEventHandler(this.pnlMove_MouseMove);
            this.pnlMove.MouseUp += new MouseEventHandler(this.pnlMove_MouseUp);
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new MouseEventHandler(this.pnlMove_MouseDown);
            this.lblTitle.MouseMove += new MouseEventHandler(this.pnlMove_MouseMove);
            this.lblTitle.MouseUp += new MouseEventHandler(this.pnlMove_MouseUp);
            resources.ApplyResources(this.btnTeach, "btnTeach");
            this.btnTeach.BackColor = Color.FromArgb(0xff, 0x80, 0);
            this.btnTeach.FlatAppearance.BorderSize = 0;
            this.btnTeach.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xc0, 0xc0, 0);
            this.btnTeach.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xc0, 0xc0, 0);
            this.btnTeach.ForeColor = Color.White;
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.UseVisualStyleBackColor = false;
            this.btnTeach.Click += new EventHandler(this.btnTeach_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = NorteVel.Properties.Resources.OpenFile;
            base.Controls.Add(this.btnTeach);
            base.Controls.Add(this.pnlMove);
            base.Controls.Add(this.rdResult);
            base.Controls.Add(this.ugrpRefPos);
            base.Controls.Add(this.ugrpBlock);
            base.Controls.Add(this.ugrpRef);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Name = "BlockOriginTeach";
            base.Load += new EventHandler(this.BlockOriginTeach_Load);
            ((ISupportInitialize)this.ugrpRef).EndInit();
            this.ugrpRef.ResumeLayout(false);
            ((ISupportInitialize)this.rdRef).EndInit();
            ((ISupportInitialize)this.ugrpBlock).EndInit();
            this.ugrpBlock.ResumeLayout(false);
            this.ugrpBlock.PerformLayout();
            ((ISupportInitialize)this.ugrpRefPos).EndInit();
            this.ugrpRefPos.ResumeLayout(false);
            this.ugrpRefPos.PerformLayout();
            ((ISupportInitialize)this.rdResult).EndInit();
            this.rdResult.ResumeLayout(false);
            this.rdResult.PerformLayout();
            this.pnlMove.ResumeLayout(false);
            this.pnlMove.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The form location is the location at the press plus the cursor's travel since then.
        /// Pressing at (100,100) with the form at (50,50) and moving the cursor to (120,90) puts
        /// the form at (70,40).
        /// </summary>
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true;
            this.dragCursorPoint = Cursor.Position;
            this.dragFormPoint = base.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                Point position = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                base.Location = Point.Add(this.dragFormPoint, (Size)position);
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }

        private void rdRef_ValueChanged(object sender, EventArgs e)
        {
            // Every branch resets the results to 0.0, so a previous teach result does not carry
            // over to a new reference. Index 0 or 1 copies that mark's offset and locks the boxes,
            // and any other index zeroes them and unlocks them.
            if (this.rdRef.CheckedIndex == 0)
            {
                this.txtResultX.Text = "0.0";
                this.txtResultY.Text = "0.0";
                this.txtRefX.Text = Global.g_JobData.pcbData.MarkInfo[0].offset.x.ToString();
                this.txtRefY.Text = Global.g_JobData.pcbData.MarkInfo[0].offset.y.ToString();
                this.ugrpRefPos.Enabled = false;
            }
            else if (this.rdRef.CheckedIndex == 1)
            {
                this.txtResultX.Text = "0.0";
                this.txtResultY.Text = "0.0";
                this.txtRefX.Text = Global.g_JobData.pcbData.MarkInfo[1].offset.x.ToString();
                this.txtRefY.Text = Global.g_JobData.pcbData.MarkInfo[1].offset.y.ToString();
                this.ugrpRefPos.Enabled = false;
            }
            else
            {
                this.txtResultX.Text = "0.0";
                this.txtResultY.Text = "0.0";
                this.txtRefX.Text = "0.0";
                this.txtRefY.Text = "0.0";
                this.ugrpRefPos.Enabled = true;
            }
        }
    }
}
