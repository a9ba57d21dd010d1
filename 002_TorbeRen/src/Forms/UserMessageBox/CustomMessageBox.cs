/*
 * Shows a fixed-size, topmost dialog with a bold heading line, a larger message area and a strip
 * of centered buttons. The constructor stores both texts and, for OK or OKCancel, builds parallel
 * arrays of captions and DialogResult values. MakeAllButton lays these out and MakeOneButton
 * creates each button. The labels only receive their text in the Load handler, which also
 * collapses the button strip when no buttons were made.
 */
namespace TorbeRen.Forms.UserMessageBox {
    public class CustomMessageBox : System.Windows.Forms.Form {
        private bool m_bButtonExist;
        private string m_strMessage;
        private string m_strDetailInfo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlDetailInfo;
        private System.Windows.Forms.Label lblDetailInfo;
        private System.Windows.Forms.Panel pnlConfirmationText;
        private System.Windows.Forms.Label lblConfirmationText;
        private System.Windows.Forms.Panel panelButton;
        public CustomMessageBox(string strCaption, string strMessage, System.Windows.Forms.MessageBoxButtons button) {
            InitializeComponent();
            string[] buttonTexts = null;
            System.Windows.Forms.DialogResult[] results = null;
            // The caption argument fills the bold top label, not the window title, which keeps the
            // text set in InitializeComponent; the message goes to the detail label.
            m_strMessage = strCaption;
            m_strDetailInfo = strMessage;
            if (button == System.Windows.Forms.MessageBoxButtons.OKCancel) {
                buttonTexts = new string[2];
                results = new System.Windows.Forms.DialogResult[2];
                buttonTexts[0] = "OK";
                results[0] = System.Windows.Forms.DialogResult.OK;
                buttonTexts[1] = "Cancel";
                results[1] = System.Windows.Forms.DialogResult.Cancel;
            } else if (button == System.Windows.Forms.MessageBoxButtons.OK) {
                buttonTexts = new string[1];
                results = new System.Windows.Forms.DialogResult[1];
                buttonTexts[0] = "OK";
                results[0] = System.Windows.Forms.DialogResult.OK;
            }
            // results stays null for every value other than OK and OKCancel, for example YesNo, so
            // the dialog then gets no buttons at all.
            if (results != null) {
                m_bButtonExist = true;
                MakeAllButton(buttonTexts, results);
                return;
            }
            m_bButtonExist = false;
        }
        /// <summary>
        /// Centers the row using the panel width at construction time, 286 from
        /// InitializeComponent, with a 110-pixel slot per button: 100 wide plus a 10-pixel gap. For
        /// two buttons, startX = (286 - 220) / 2 = 33, so the buttons sit at 33 and 143. For one
        /// button it is (286 - 110) / 2 = 88. Both arrays must have the same length.
        /// </summary>
        private void MakeAllButton(string[] arButtonInfo, System.Windows.Forms.DialogResult[] result) {
            int x;
            int panelWidth = panelButton.Size.Width;
            int startX = (panelWidth - arButtonInfo.Length * 110) / 2;
            int i;
            for (i = 0; i < arButtonInfo.Length; i++) {
                x = startX + i * 110;
                MakeOneButton(i, x, System.Convert.ToString(arButtonInfo[i]), result[i]);
            }
        }
        /// <summary>
        /// Each button carries its DialogResult, so a dialog opened with ShowDialog returns the
        /// pressed button's result; Tag keeps the button's position in the row.
        /// </summary>
        private void MakeOneButton(int nIndex, int nStartX, string name, System.Windows.Forms.DialogResult result) {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.AccessibleDescription = null;
            button.AccessibleName = null;
            button.BackgroundImage = null;
            button.DialogResult = result;
            button.Name = "btnYNC_Yes";
            button.Text = name;
            button.Tag = nIndex;
            button.UseVisualStyleBackColor = true;
            button.Size = new System.Drawing.Size(100, 30);
            button.Location = new System.Drawing.Point(nStartX, 5);
            button.Click += new System.EventHandler(button_Click);
            panelButton.Controls.Add(button);
        }
        private void button_Click(object sender, System.EventArgs e) {
            Close();
        }
        /// <summary>
        /// Without buttons, the strip shrinks to 5 pixels and the detail label grows by 35, taking
        /// over most of the freed space.
        /// </summary>
        private void FormConfirmation_Load(object sender, System.EventArgs e) {
            lblConfirmationText.Text = m_strMessage;
            lblDetailInfo.Text = m_strDetailInfo;
            if (!m_bButtonExist) {
                panelButton.Size = new System.Drawing.Size(panelButton.Size.Width, 5);
                lblDetailInfo.Size = new System.Drawing.Size(lblDetailInfo.Size.Width, lblDetailInfo.Size.Height + 35);
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a 38-pixel heading panel docked to the top and a filling panel holding the detail
        /// label, with a 39-pixel button strip docked to its bottom. The form has no control box,
        /// so the buttons are its normal way to close.
        /// </summary>
        private void InitializeComponent() {
            pnlDetailInfo = new System.Windows.Forms.Panel();
            panelButton = new System.Windows.Forms.Panel();
            lblDetailInfo = new System.Windows.Forms.Label();
            pnlConfirmationText = new System.Windows.Forms.Panel();
            lblConfirmationText = new System.Windows.Forms.Label();
            pnlDetailInfo.SuspendLayout();
            pnlConfirmationText.SuspendLayout();
            this.SuspendLayout();
            pnlDetailInfo.Controls.Add(panelButton);
            pnlDetailInfo.Controls.Add(lblDetailInfo);
            pnlDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDetailInfo.Location = new System.Drawing.Point(0, 38);
            pnlDetailInfo.Name = "pnlDetailInfo";
            pnlDetailInfo.Size = new System.Drawing.Size(286, 175);
            pnlDetailInfo.TabIndex = 44;
            panelButton.BackColor = System.Drawing.Color.FloralWhite;
            panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelButton.Location = new System.Drawing.Point(0, 136);
            panelButton.Name = "panelButton";
            panelButton.Size = new System.Drawing.Size(286, 39);
            panelButton.TabIndex = 2;
            lblDetailInfo.BackColor = System.Drawing.SystemColors.Info;
            lblDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblDetailInfo.Font = new System.Drawing.Font("Verdana", 9.75f);
            lblDetailInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblDetailInfo.Location = new System.Drawing.Point(4, 2);
            lblDetailInfo.Name = "lblDetailInfo";
            lblDetailInfo.Size = new System.Drawing.Size(276, 131);
            lblDetailInfo.TabIndex = 1;
            lblDetailInfo.Text = "Are you sure to make me happy kkk sfsjdklfsdjfs";
            pnlConfirmationText.Controls.Add(lblConfirmationText);
            pnlConfirmationText.Dock = System.Windows.Forms.DockStyle.Top;
            pnlConfirmationText.Location = new System.Drawing.Point(0, 0);
            pnlConfirmationText.Name = "pnlConfirmationText";
            pnlConfirmationText.Size = new System.Drawing.Size(286, 38);
            pnlConfirmationText.TabIndex = 45;
            lblConfirmationText.BackColor = System.Drawing.Color.AliceBlue;
            lblConfirmationText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblConfirmationText.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold);
            lblConfirmationText.ForeColor = System.Drawing.Color.Black;
            lblConfirmationText.Location = new System.Drawing.Point(4, 5);
            lblConfirmationText.Name = "lblConfirmationText";
            lblConfirmationText.Size = new System.Drawing.Size(276, 27);
            lblConfirmationText.TabIndex = 1;
            lblConfirmationText.Text = "21321312321321";
            lblConfirmationText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(286, 213);
            ControlBox = false;
            this.Controls.Add(pnlDetailInfo);
            this.Controls.Add(pnlConfirmationText);
            this.Font = new System.Drawing.Font("Verdana", 9f);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "CustomMessageBox";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message Box";
            TopMost = true;
            Load += new System.EventHandler(FormConfirmation_Load);
            pnlDetailInfo.ResumeLayout(false);
            pnlConfirmationText.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
