/*
 * Shows a borderless modal menu of file actions and passes the chosen one to an ISelType. Each
 * action button goes through btn_Click, which sends the button's Tag string to SelectType. Escape
 * and the close button cancel instead. Dragging the top panel moves the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public partial class FileSelect : Form
    {
        /// <summary>
        /// 폼 이동 변수
        /// </summary>
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;

        /// <summary>
        /// Receives the chosen action. It is set once in the constructor and used by btn_Click.
        /// </summary>
        ISelType m_Type;

        public FileSelect(ISelType pType)
        {
            InitializeComponent();

            m_Type = pType;

            // Save and Save As stay disabled while Define.JobFileName is empty.
            if (Define.JobFileName == string.Empty)
            {
                this.InitControls(false);
            }
            else
            {
                this.InitControls(true);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Escape) )
            {
                // When the form is shown modally, setting DialogResult closes it. The key is still
                // passed on to the base handler.
                this.DialogResult = DialogResult.Cancel;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// SAVE, SAVEAS 버튼 활성화 여부 
        /// </summary>
        /// <param name="flag"></param>
        private void InitControls(bool flag)
        {
            btnSave.Enabled = flag;
            btnSaveAs.Enabled = flag;
        }

        /// <summary>
        /// Form Close 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Form Move 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
                // The new location is the start location plus the cursor's travel. For example, a
                // cursor moving from (100,100) to (130,90) with the form at (50,50) puts the form
                // at (80,40).
                Point dif = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                this.Location = Point.Add(this.dragFormPoint, new Size(dif));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }


        private void btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            
            
            // The form is hidden while SelectType runs, and OK is set only after SelectType
            // returns. For example, btnSaveAs passes "SAVE AS".
            this.Hide();
            m_Type.SelectType(btn.Tag.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
