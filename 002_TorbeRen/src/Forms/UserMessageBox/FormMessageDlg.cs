/*
 * Shows a dialog with a title line, a detail text and a row of buttons built at run time from a
 * string array, and reports which button was pressed. SetDetailInformation must be called before
 * the form is shown, because the Load handler copies the stored texts into the labels. A click
 * stores the button's index and caption in SELECTED and SELECTED_VALUE and closes the form.
 */
using System;

namespace TorbeRen.Forms.UserMessageBox
{
    using System.Windows.Forms;

    public partial class FormMessageDlg : Form
    {
        public int SELECTED { get; set; }
        public string SELECTED_VALUE { get; set; }

        private string m_strMessage;
        private string m_strDetailInfo;

        public FormMessageDlg()
        {
            InitializeComponent();
        }

        public void SetDetailInformation(string strTitle, string strDetailInfo, string [] arButtonInfo)
        {
            m_strMessage = strTitle;
            m_strDetailInfo = strDetailInfo;
            MakeAllButton(arButtonInfo);
        }

        private void MakeAllButton(string[] arButtonInfo)
        {
            int startX;
            int groupWidth = gbYesNoCancel.Size.Width;

            // Centres the row with a 110-pixel step per button (100 wide plus a 10 gap); at the
            // designer width of 522 with three buttons, indent is (522 - 330) / 2 = 96, giving x =
            // 96, 206 and 316.
            int indent = (groupWidth - (arButtonInfo.Length * 110)) / 2;

            for (int i = 0; i < arButtonInfo.Length; ++i)
            {
                startX = indent + (i * 110);
                MakeOneButton(i, startX, Convert.ToString(arButtonInfo[i]));
            }
        }

        private void MakeOneButton(int nIndex, int nStartX, string name)
        {
            Button btn = new Button();

            btn.AccessibleDescription = null;
            btn.AccessibleName = null;
            btn.BackgroundImage = null;
            // Every button carries DialogResult.Yes, so a modal ShowDialog returns Yes whichever
            // is pressed; SELECTED tells them apart.
            btn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            btn.Name = "btnYNC_Yes";
            btn.Text = name;
            btn.Tag = (int)nIndex;
            btn.UseVisualStyleBackColor = true;
            btn.Size = new System.Drawing.Size(100, 40);
            btn.Location = new System.Drawing.Point(nStartX, 10);
            btn.Click += new System.EventHandler(this.button_Click);

            this.gbYesNoCancel.Controls.Add(btn);
        }

        private void button_Click(object sender, EventArgs e)
        {
            SELECTED = Convert.ToInt32(((Button)sender).Tag);
            SELECTED_VALUE = ((Button)sender).Text;
            Close();
        }

        private void FormConfirmation_Load(object sender, EventArgs e)
        {
            lblConfirmationText.Text = m_strMessage;
            lblDetailInfo.Text = m_strDetailInfo;
        }
    }
}
