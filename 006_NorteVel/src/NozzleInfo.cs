/*
 * A borderless modal WinForms dialog that compares and edits the nozzle types held in six holes.
 * It shows the types the loaded job needs, the types the machine reports, and the nozzle on the
 * head. On Load, GetAnc reads the machine state over Global.g_Protocols and Global.g_Socket; if
 * that fails the dialog is cancelled, otherwise JobNozzleInfo fills the job side from
 * Global.g_JobData and DrawANC paints all three panels. Right-click menus change machineAnc and
 * headNozzle, btnSync copies the job side onto the machine side, and OK or Enter sends the machine
 * side back with SetAnc. All drawing goes through Graphics objects that are created once in the
 * constructor and disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NorteVel
{
    public class NozzleInfo : Form
    {
        /// <summary>
        /// Job-side holes, numbered 1 to 6 by the constructor; JobNozzleInfo fills their types, and
        /// they are only drawn or copied, never sent.
        /// </summary>
        private AncNozzle[] jobAnc = new AncNozzle[6]; 
        /// <summary>
        /// Machine-side holes, read by GetAnc and written back by SetAnc; their x field is set by
        /// DrawANC and used for hit testing on right-click.
        /// </summary>
        private AncNozzle[] machineAnc = new AncNozzle[6];  
        /// <summary>
        /// Either "None" or a 1-based hole number as text, so a machine index of 2 is held as "3";
        /// SearchHeadNozzleIndex turns it back into an index.
        /// </summary>
        private string headNozzle = "None";

        #region Form Move
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;
        /// <summary>
        /// Graphics taken from the panels with CreateGraphics; what is drawn with them is not kept,
        /// so every Paint handler calls DrawANC again.
        /// </summary>
        private Graphics g_Job;
        private Graphics g_Machine;
        private Graphics g_Head;
        
        /// <summary>
        /// 0-based index of the machine hole that was last right-clicked; NozzleChangeItem writes
        /// to this entry.
        /// </summary>
        private int selectHoleNo;
        #endregion 

        public NozzleInfo()
        {
            this.InitializeComponent();
            
            for (int i = 0; i < 6; i++)
            {
                jobAnc[i] = new AncNozzle();
                jobAnc[i].holeNo = i + 1;
                jobAnc[i].nzType = "None";

                machineAnc[i] = new AncNozzle();
                machineAnc[i].holeNo = i + 1;
                machineAnc[i].nzType = "None";
            }
            // Must come after InitializeComponent, because the panels only exist once it has run.
            g_Job = pnlJobAnc.CreateGraphics();
            g_Machine = pnlMachineAnc.CreateGraphics();
            g_Head = pnlHead.CreateGraphics();
        }

        private void NozzleInfo_Load(object sender, EventArgs e)
        {
            // Order matters: the machine data is read first, then the job data is filled in, then
            // everything is drawn; if the read fails, nothing is drawn.
            if (GetAnc())
            {
                JobNozzleInfo();
            }
            else
            {
                // Setting DialogResult on a form shown modally closes it.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            DrawANC();
        }

        /// <summary>
        /// Sends request F6050 with head I1 and a body of one 0; success needs reply F6051 with
        /// head I7. MCS_RCV_INT[0] is the head index and [1] to [6] are holes 1 to 6 in order.
        /// </summary>
        private bool GetAnc()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "F6050";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(0);
            
            string strRtn = string.Empty;
            // The connection is checked after the message is built; if it fails, the method
            // returns false without showing an error box.
            if (Global.CheckConnection() == false) return false;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strRtn))
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "F6051")
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return false;
                }

                if (Global.g_Protocols.RCV_HeadMsg == "I7")
                {
                    //ANC Check
                    SearchHeadNozzle(Global.g_Protocols.MCS_RCV_INT[0]);
                    machineAnc[0].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[1]);
                    machineAnc[1].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[2]);
                    machineAnc[2].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[3]);
                    machineAnc[3].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[4]);
                    machineAnc[4].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[5]);
                    machineAnc[5].nzType = SearchNozzleType(Global.g_Protocols.MCS_RCV_INT[6]);                    
                }
                else
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return false;
                }                
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Values above 30, such as the 255 that SetAnc sends for "None", become "None"; smaller
        /// values index Define.NozzleType directly.
        /// </summary>
        private string SearchNozzleType(int index)
        {
            if (index > 30) return "None";
            return Define.NozzleType[index];
        }

        /// <summary>
        /// Indices 0 to 5 become the text "1" to "6"; anything above 5 becomes "None".
        /// </summary>
        private void SearchHeadNozzle(int index)
        {
            if (index > 5)
            {
                headNozzle = "None";
            }
            else
            {
                headNozzle = (index + 1).ToString();
            }
        }

        /// <summary>
        /// The reverse of SearchNozzleType: "None" gives 255, and any other text gives its position
        /// in Define.NozzleType, or -1 from Array.IndexOf if it is not there.
        /// </summary>
        private int SearchNozzleTypeIndex(string type)
        {
            if (type == "None") return 255;
            return Array.IndexOf(Define.NozzleType, type);
        }

        /// <summary>
        /// "None" gives 255; otherwise the text is parsed and reduced by one, so "3" gives 2, which
        /// means headNozzle must hold a number or "None".
        /// </summary>
        private int SearchHeadNozzleIndex()
        {
            if (headNozzle == "None") return 255;
            return Convert.ToInt32(headNozzle) - 1;
        }
        
        /// <summary>
        /// Sends F6060 with head I7 and seven values in the order GetAnc reads them: head first,
        /// then holes 1 to 6; success only needs reply F6061.
        /// </summary>
        private bool SetAnc()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "F6060";
            Global.g_Protocols.SND_HeadMsg = "I7";
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchHeadNozzleIndex());
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[0].nzType));
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[1].nzType));
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[2].nzType));
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[3].nzType));
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[4].nzType));
            Global.g_Protocols.SND_BODY_ARRAY.Add(SearchNozzleTypeIndex(machineAnc[5].nzType));
            
            string strRtn = string.Empty;
            if (Global.CheckConnection() == false) return false;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strRtn))
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "F6061")
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return false;
                }                
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Job의 Element 탑재 노즐 정보 
        /// </summary>
        private void JobNozzleInfo()
        {
            PlaceData f = null;

            // Walks the first options.PlaceNo place entries; an entry whose NozzleNo equals a hole
            // number sets that hole's type, so the last entry that uses a hole wins, and unused
            // holes keep "None".
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                f = Global.g_JobData.placeData[i];
                for (int j = 0; j < 6; j++)
                {
                    if (f.NozzleNo == jobAnc[j].holeNo)
                    {
                        jobAnc[j].nzType = Define.NozzleType[f.NozzleType];
                    }
                }                
            }
            
        }

        /// <summary>
        /// Draws six 50-pixel circles per row at x = i*50+36, which is 36, 86, 136 and so on. Text
        /// is roughly centred on i*50+60 by moving 5 pixels left per character; for "None", w is
        /// 20, so the text starts at x 40 for hole 1.
        /// </summary>
        private void DrawANC()
        {
            Pen p = new Pen(Color.Red, 1);
            Brush tmpB = new SolidBrush(Color.Black);

            int w;
            
            for (int i = 0; i < 6; i++)
            {
                g_Job.DrawEllipse(p, i * 50 + 36, 5, 50, 50);
                g_Job.FillEllipse(tmpB, i * 50 + 36, 5, 50, 50);
                w = 5 * jobAnc[i].nzType.Length;
                g_Job.DrawString(jobAnc[i].nzType, new Font("Consolas", 12, FontStyle.Bold),
                new SolidBrush(Color.Yellow),
                i * 50 + 60 - w, 23);
                w = 5 * (i + 1).ToString().Length;
                g_Job.DrawString((i + 1).ToString(), new Font("Consolas", 12, FontStyle.Bold),
                new SolidBrush(Color.Silver),
                i * 50 + 60 - w, 3);
            }
            for (int i = 0; i < 6; i++)
            {
                // Stores the circle's left edge so pnlMachineAnc_MouseDown can test clicks against
                // the drawn position.
                machineAnc[i].x = i * 50 + 36;
                g_Machine.DrawEllipse(p, i * 50 + 36, 5, 50, 50);
                g_Machine.FillEllipse(tmpB, i * 50 + 36, 5, 50, 50);
                w = 5 * machineAnc[i].nzType.Length;
                g_Machine.DrawString(machineAnc[i].nzType, new Font("Consolas", 12, FontStyle.Bold),
                new SolidBrush(Color.Yellow),
                i * 50 + 60 - w, 23);
                w = 5 * (i + 1).ToString().Length;
                g_Machine.DrawString((i + 1).ToString(), new Font("Consolas", 12, FontStyle.Bold),
                new SolidBrush(Color.Silver),
                i * 50 + 60 - w, 3);
            }
            g_Head.DrawEllipse(p, 36, 5, 50, 50);
            g_Head.FillEllipse(tmpB, 36, 5, 50, 50);
            w = 5 * headNozzle.Length;
            // A head value of "0" is turned into "None" here, and this changes the field itself,
            // so a later SetAnc sends 255 for it.
            if (headNozzle.Equals("0")) headNozzle = "None";
            g_Head.DrawString(headNozzle, new Font("Consolas", 12, FontStyle.Bold),
                new SolidBrush(Color.Yellow),
                60 - w, 18);
        }

        #region Form Move
        /// <summary>
        /// Wired to both lblTitle and pnlMove, which stand in for a title bar because the form has
        /// no border.
        /// </summary>
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true;
            this.dragCursorPoint = Cursor.Position;
            this.dragFormPoint = this.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                // Screen coordinates are used, so the offset stays correct while the form itself
                // moves under the cursor.
                Point diff = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                this.Location = Point.Add(this.dragFormPoint, new Size(diff));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }
        #endregion 

        /// <summary>
        /// Also wired to the Paint events of pnlMachineAnc and pnlHead, so a repaint of any one
        /// panel redraws all three.
        /// </summary>
        private void pnlJobAnc_Paint(object sender, PaintEventArgs e)
        {
            DrawANC();            
        }
        
        /// <summary>
        /// Redraws the panels whenever the form itself is painted, before the base painting runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawANC();
            base.OnPaint(e);
        }

        /// <summary>
        /// Frees the three Graphics objects made in the constructor; DrawANC must not run after
        /// this.
        /// </summary>
        private void NozzleInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            g_Machine.Dispose();
            g_Job.Dispose();
            g_Head.Dispose();
        }

        /// <summary>
        /// Only a right click inside a hole's 50 by 50 box (y 5 to 55) opens the menu. The first
        /// match wins, so a click on a shared edge such as x 86 selects the left hole.
        /// </summary>
        private void pnlMachineAnc_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i=0; i<6; i++)
            {
                if (e.X >= machineAnc[i].x && e.X <= machineAnc[i].x+50
                    && e.Y >= 5 && e.Y <= 55 && e.Button == MouseButtons.Right)
                {
                    selectHoleNo = i;
                    Popup.Show(pnlMachineAnc, new Point(e.X, e.Y));
                    break;
                }
            }            
        }

        private void NozzleChangeItem(object sender, EventArgs e)
        {
            ToolStripItem currentClickItem = (ToolStripItem)sender;
            // The menu item's text becomes the type as it is, so it must match a Define.NozzleType
            // entry for SetAnc to find its index.
            machineAnc[selectHoleNo].nzType = currentClickItem.Text;
            DrawANC();
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // btnCancel has its own hover image; every other button wired here gets the common
            // one.
            if (btn.Name == "btnCancel") btnCancel.BackgroundImage = Properties.Resources.btnCancelUp;
            else btn.BackgroundImage = Properties.Resources.btnUp;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.btnImage;
        }

        /// <summary>
        /// btnOK.DialogResult is OK, so a modal dialog closes after this handler returns, unless
        /// the save failed and the result is reset to None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SetAnc())
            {
                Global.MessageOpen("It has been saved.", Define.M_ERROR);
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            // The head panel has a single circle, fixed at x 36 to 86 as drawn by DrawANC.
            if (e.X >= 36 && e.X <= 86 && e.Y >= 5
                && e.Y <= 55 && e.Button == MouseButtons.Right)
            {
                HeadPopUp.Show(pnlHead, new Point(e.X, e.Y));
            }
        }

        private void HeadChangeItem(object sender, EventArgs e)
        {
            ToolStripItem currentClickItem = (ToolStripItem)sender;
            // The item's text is stored as the head value, and SearchHeadNozzleIndex later parses
            // it, so these items must read "None" or a number.
            headNozzle = currentClickItem.Text;
            DrawANC();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                // Changes only the in-memory copy; nothing reaches the machine until OK or Enter
                // calls SetAnc.
                machineAnc[i].nzType = jobAnc[i].nzType;
            }
            DrawANC();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    // If the save fails, DialogResult stays unchanged and the dialog stays open,
                    // while the key is still reported as handled.
                    if (SetAnc())
                    {
                        Global.MessageOpen("It has been saved.", Define.M_ERROR);
                        this.DialogResult = DialogResult.OK;
                    }
                    return true;
                case Keys.Escape:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                default:
                    break;
            }
            // Escape is still passed to the base handling; Enter is not, so no button also acts on it.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sends A3900 with head I1 and a body of one 0, and expects reply A3901; its error text
        /// carries the "(ANC)" suffix.
        /// </summary>
        private bool ANCLock()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3900";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(0);

            if (Global.CheckConnection() == false) return false;

            string strRtn = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strRtn))
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "A3901")
                {
                    Global.MessageOpen("Communication Error(ANC)", Define.M_ERROR);
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error(ANC)", Define.M_ERROR);
                return false;
            }
            return true;
        }
    
        private void btnLock_Click(object sender, EventArgs e)
        {
            // The result is ignored; ANCLock shows its own error box when it fails.
            ANCLock();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns both context menus, before the base form is
        /// disposed.
        /// </summary>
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
        /// Designer-built layout: sizes and texts come from the form's resources, and this is where
        /// the paint, mouse, menu-click, load and closing handlers used above are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NozzleInfo));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlJobAnc = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlMachineAnc = new System.Windows.Forms.Panel();
            this.Popup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.HeadPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.Popup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.HeadPopUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // pnlMove
            // 
            this.pnlMove.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.pnlMove, "pnlMove");
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.pnlMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // ultraGroupBox4
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox4.Appearance = appearance1;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ultraGroupBox4.Controls.Add(this.pnlJobAnc);
            appearance2.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.ButtonFace;
            this.ultraGroupBox4.HeaderAppearance = appearance2;
            this.ultraGroupBox4.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // pnlJobAnc
            // 
            resources.ApplyResources(this.pnlJobAnc, "pnlJobAnc");
            this.pnlJobAnc.Name = "pnlJobAnc";
            this.pnlJobAnc.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlJobAnc_Paint);
            // 
            // ultraGroupBox1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ultraGroupBox1.Controls.Add(this.pnlMachineAnc);
            appearance4.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ButtonFace;
            this.ultraGroupBox1.HeaderAppearance = appearance4;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // pnlMachineAnc
            // 
            resources.ApplyResources(this.pnlMachineAnc, "pnlMachineAnc");
            this.pnlMachineAnc.Name = "pnlMachineAnc";
            this.pnlMachineAnc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMachineAnc_MouseDown);
            this.pnlMachineAnc.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlJobAnc_Paint);
            // 
            // Popup
            // 
            this.Popup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.aToolStripMenuItem,
            this.bToolStripMenuItem,
            this.cToolStripMenuItem,
            this.dToolStripMenuItem,
            this.eToolStripMenuItem,
            this.fToolStripMenuItem,
            this.raToolStripMenuItem,
            this.rhToolStripMenuItem,
            this.lRToolStripMenuItem,
            this.lCToolStripMenuItem,
            this.p1ToolStripMenuItem,
            this.p2ToolStripMenuItem,
            this.oddToolStripMenuItem});
            this.Popup.Name = "Popup";
            resources.ApplyResources(this.Popup, "Popup");
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            resources.ApplyResources(this.aToolStripMenuItem, "aToolStripMenuItem");
            this.aToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // bToolStripMenuItem
            // 
            this.bToolStripMenuItem.Name = "bToolStripMenuItem";
            resources.ApplyResources(this.bToolStripMenuItem, "bToolStripMenuItem");
            this.bToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            resources.ApplyResources(this.cToolStripMenuItem, "cToolStripMenuItem");
            this.cToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // dToolStripMenuItem
            // 
            this.dToolStripMenuItem.Name = "dToolStripMenuItem";
            resources.ApplyResources(this.dToolStripMenuItem, "dToolStripMenuItem");
            this.dToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // eToolStripMenuItem
            // 
            this.eToolStripMenuItem.Name = "eToolStripMenuItem";
            resources.ApplyResources(this.eToolStripMenuItem, "eToolStripMenuItem");
            this.eToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            resources.ApplyResources(this.fToolStripMenuItem, "fToolStripMenuItem");
            this.fToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // raToolStripMenuItem
            // 
            this.raToolStripMenuItem.Name = "raToolStripMenuItem";
            resources.ApplyResources(this.raToolStripMenuItem, "raToolStripMenuItem");
            this.raToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // rhToolStripMenuItem
            // 
            this.rhToolStripMenuItem.Name = "rhToolStripMenuItem";
            resources.ApplyResources(this.rhToolStripMenuItem, "rhToolStripMenuItem");
            this.rhToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // lRToolStripMenuItem
            // 
            this.lRToolStripMenuItem.Name = "lRToolStripMenuItem";
            resources.ApplyResources(this.lRToolStripMenuItem, "lRToolStripMenuItem");
            this.lRToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // lCToolStripMenuItem
            // 
            this.lCToolStripMenuItem.Name = "lCToolStripMenuItem";
            resources.ApplyResources(this.lCToolStripMenuItem, "lCToolStripMenuItem");
            this.lCToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // p1ToolStripMenuItem
            // 
            this.p1ToolStripMenuItem.Name = "p1ToolStripMenuItem";
            resources.ApplyResources(this.p1ToolStripMenuItem, "p1ToolStripMenuItem");
            this.p1ToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // p2ToolStripMenuItem
            // 
            this.p2ToolStripMenuItem.Name = "p2ToolStripMenuItem";
            resources.ApplyResources(this.p2ToolStripMenuItem, "p2ToolStripMenuItem");
            this.p2ToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // oddToolStripMenuItem
            // 
            this.oddToolStripMenuItem.Name = "oddToolStripMenuItem";
            resources.ApplyResources(this.oddToolStripMenuItem, "oddToolStripMenuItem");
            this.oddToolStripMenuItem.Click += new System.EventHandler(this.NozzleChangeItem);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = Properties.Resources.btnImage;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = Properties.Resources.btnImage;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnOK.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // ultraGroupBox2
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox2.Appearance = appearance5;
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ultraGroupBox2.Controls.Add(this.pnlHead);
            appearance6.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.ButtonFace;
            this.ultraGroupBox2.HeaderAppearance = appearance6;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // pnlHead
            // 
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.pnlHead.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlJobAnc_Paint);
            // 
            // HeadPopUp
            // 
            this.HeadPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.HeadPopUp.Name = "Popup";
            resources.ApplyResources(this.HeadPopUp, "HeadPopUp");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Click += new System.EventHandler(this.HeadChangeItem);
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.Color.Maroon;
            this.btnSync.FlatAppearance.BorderSize = 0;
            this.btnSync.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnSync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            resources.ApplyResources(this.btnSync, "btnSync");
            this.btnSync.ForeColor = System.Drawing.Color.White;
            this.btnSync.Name = "btnSync";
            this.btnSync.UseVisualStyleBackColor = false;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnLock
            // 
            this.btnLock.BackColor = System.Drawing.Color.Maroon;
            this.btnLock.FlatAppearance.BorderSize = 0;
            this.btnLock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnLock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            resources.ApplyResources(this.btnLock, "btnLock");
            this.btnLock.ForeColor = System.Drawing.Color.White;
            this.btnLock.Name = "btnLock";
            this.btnLock.UseVisualStyleBackColor = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // NozzleInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.OpenFile;
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlMove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NozzleInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NozzleInfo_FormClosing);
            this.Load += new System.EventHandler(this.NozzleInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.Popup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.HeadPopUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Designer-created controls; the menu items in Popup and HeadPopUp share the
        /// NozzleChangeItem and HeadChangeItem handlers and differ only in their resource text.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMove;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.Panel pnlJobAnc;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Panel pnlMachineAnc;
        private System.Windows.Forms.ContextMenuStrip Popup;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem raToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem p1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem p2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oddToolStripMenuItem;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.ContextMenuStrip HeadPopUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnLock;
    }
}
