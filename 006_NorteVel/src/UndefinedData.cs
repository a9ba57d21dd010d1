/*
 * A borderless WinForms dialog for a pick whose package is not defined: it shows the part and
 * package names and lets the user choose a package through the CDevice editor. The chosen package
 * name, group and subgroup, plus a pack type looked up from them, are written into the PickData
 * passed to the constructor. OK, by button or Enter, sets Define.bSave. Cancel, unless the mode is
 * 1, calls SaveDefaultPackage and fills the pick with fixed default values. Dragging the top panel
 * or its label moves the window.
 */
namespace NorteVel
{
    using DeviceDll;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class UndefinedData : Form
    {
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;
        /// <summary>
        /// The pick given to the constructor; the search and cancel handlers write its package
        /// fields.
        /// </summary>
        private PickData m_Pick;
        /// <summary>
        /// Mode 1 makes Cancel leave the pick unchanged; any other value applies the default
        /// package.
        /// </summary>
        private int modeType;
        private IContainer components;
        private Panel pnlMove;
        private Label label1;
        private Label lblPart;
        private Label label3;
        private TextBox txtPack;
        private Button btnDBSearch;
        private Button btnOK;
        private Label lblPack;
        private Button btnCancel;

        public UndefinedData(PickData pick, int type)
        {
            this.InitializeComponent();
            this.lblPart.Text = "Part : " + pick.Name;
            this.lblPack.Text = "Package : " + pick.PackageName;
            this.m_Pick = pick;
            this.modeType = type;
        }

        /// <summary>
        /// The button's DialogResult of Cancel closes the form after this handler runs.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.modeType != 1)
            {
                Global.g_DB.SaveDefaultPackage();
                this.m_Pick.PackageName = "NO_PACKAGE";
                this.m_Pick.Group = "Chip";
                this.m_Pick.SubGroup = "Square Chip Capacitors";
                this.m_Pick.PackType = "LEAD";
            }
        }

        private void btnDBSearch_Click(object sender, EventArgs e)
        {
            DataTable deviceData = new DataTable();
            CDevice device = new CDevice();
            // If the editor returns false, the package box is cleared and OK is disabled.
            if (device.OpenEditDevice("Square Chip Resistors", ""))
            {
                ArrayList list = new ArrayList();
                list = device.ReturnValue();
                // An empty result leaves the pick, the text box and the OK state as they were.
                if (list.Count != 0)
                {
                    // A non-empty result is read as package name, group and subgroup at indexes 0
                    // to 2, so it needs at least three entries.
                    this.txtPack.Text = list[0].ToString();
                    this.m_Pick.PackageName = list[0].ToString();
                    this.m_Pick.Group = list[1].ToString();
                    this.m_Pick.SubGroup = list[2].ToString();
                    // The pack type is not in the result list; it comes from the database lookup
                    // by group and subgroup.
                    this.m_Pick.PackType = Global.g_DB.SelectPackTable(this.m_Pick.Group, this.m_Pick.SubGroup);
                    this.btnOK.Enabled = true;
                }
                list.Clear();
            }
            else
            {
                this.btnOK.Enabled = false;
                this.txtPack.Text = "";
            }
            device.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing comes from the button's DialogResult of OK; this only sets the save flag.
            Define.bSave = true;
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            // Cancel has its own hover image; btnOK, the other button wired here, gets the general
            // one.
            if (button.Name == "btnCancel")
            {
                this.btnCancel.BackgroundImage = Properties.Resources.btnCancelUp;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.btnUp;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            ((Button) sender).BackgroundImage = Properties.Resources.btnImage;
        }

        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true;
            // The cursor and form positions at press time are the base for every later move.
            this.dragCursorPoint = Cursor.Position;
            this.dragFormPoint = base.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                // Example: pressed with the cursor at (500,300) and the form at (400,250); the
                // cursor moves to (520,310), the offset is (20,10), and the form goes to
                // (420,260).
                Point point = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                base.Location = Point.Add(this.dragFormPoint, new Size(point));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter closes with OK only while btnOK is enabled, and sets the save flag as btnOK does.
            // The key is still passed on to the base handler.
            if ((keyData == Keys.Return) && this.btnOK.Enabled)
            {
                Define.bSave = true;
                base.DialogResult = DialogResult.OK;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UndefinedData));
            this.pnlMove = new Panel();
            this.label1 = new Label();
            this.lblPart = new Label();
            this.label3 = new Label();
            this.txtPack = new TextBox();
            this.btnDBSearch = new Button();
            this.btnOK = new Button();
            this.lblPack = new Label();
            this.btnCancel = new Button();
            this.pnlMove.SuspendLayout();
            base.SuspendLayout();
            this.pnlMove.BackColor = Color.FromArgb(64, 64, 64);
            this.pnlMove.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlMove, "pnlMove");
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.MouseDown += new MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new MouseEventHandler(this.pnlMove_MouseMove);
            this.pnlMove.MouseUp += new MouseEventHandler(this.pnlMove_MouseUp);
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.MouseDown += new MouseEventHandler(this.pnlMove_MouseDown);
            this.label1.MouseMove += new MouseEventHandler(this.pnlMove_MouseMove);
            this.label1.MouseUp += new MouseEventHandler(this.pnlMove_MouseUp);
            resources.ApplyResources(this.lblPart, "lblPart");
            this.lblPart.BackColor = Color.White;
            this.lblPart.ForeColor = Color.Red;
            this.lblPart.Name = "lblPart";
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.White;
            this.label3.Name = "label3";
            resources.ApplyResources(this.txtPack, "txtPack");
            this.txtPack.Name = "txtPack";
            this.txtPack.ReadOnly = true;
            this.btnDBSearch.BackColor = Color.Maroon;
            this.btnDBSearch.FlatAppearance.BorderColor = Color.White;
            this.btnDBSearch.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            this.btnDBSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            resources.ApplyResources(this.btnDBSearch, "btnDBSearch");
            this.btnDBSearch.ForeColor = Color.White;
            this.btnDBSearch.Name = "btnDBSearch";
            this.btnDBSearch.UseVisualStyleBackColor = false;
            this.btnDBSearch.Click += new EventHandler(this.btnDBSearch_Click);
            this.btnOK.BackColor = Color.White;
            this.btnOK.BackgroundImage = Properties.Resources.btnImage;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnOK.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.btnOK.MouseHover += new EventHandler(this.btn_MouseHover);
            resources.ApplyResources(this.lblPack, "lblPack");
            this.lblPack.BackColor = Color.White;
            this.lblPack.ForeColor = Color.Red;
            this.lblPack.Name = "lblPack";
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.BackgroundImage = Properties.Resources.btnImage;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.btnCancel.MouseHover += new EventHandler(this.btn_MouseHover);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.OpenFile;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblPack);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnDBSearch);
            base.Controls.Add(this.txtPack);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lblPart);
            base.Controls.Add(this.pnlMove);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "UndefinedData";
            this.pnlMove.ResumeLayout(false);
            this.pnlMove.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
