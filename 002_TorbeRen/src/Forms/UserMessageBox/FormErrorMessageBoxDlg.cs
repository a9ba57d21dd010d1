/*
 * Shows an error dialog with a caption, a highlighted message, detail text and one of three button
 * sets. Either constructor builds the controls and stores its arguments in fields. The Load
 * handler, wired in InitializeComponent, later copies that text into the controls and hides the
 * button groups and the detail control that were not chosen. The fields therefore have to be set
 * before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace TorbeRen.Forms.UserMessageBox {
    public partial class FormErrorMessageBoxDlg : Form {
        private string m_strMessage = String.Empty;
        private string m_strDetailInfo = String.Empty;
        private MessageBoxButtons m_eButtons = MessageBoxButtons.OK;

        /// <summary>
        /// Picks whether the detail text shows in the label or in the text box. The four-argument
        /// constructor leaves it at the enum's default value.
        /// </summary>
        private TorbeRen.Common.ContentsTextDisplayControlStyle m_ContentsDisplayControlStyle;

        public FormErrorMessageBoxDlg(string strCaption,
                                            string strMsg,
                                            string strDetailInfo,
                                            MessageBoxButtons btns,
                                            TorbeRen.Common.ContentsTextDisplayControlStyle style) {
            InitializeComponent();
            this.Text = strCaption;
            this.m_strMessage = strMsg;
            this.m_strDetailInfo = strDetailInfo;
            this.m_eButtons = btns;
            this.m_ContentsDisplayControlStyle = style;
        }

        public FormErrorMessageBoxDlg(string strCaption, string strMsg, string strDetailInfo, MessageBoxButtons btns) {
            InitializeComponent();
            this.Text = strCaption;
            this.m_strMessage = strMsg;
            this.m_strDetailInfo = strDetailInfo;
            this.m_eButtons = btns;
        }

        private void FormMessageBox_Load(object sender, System.EventArgs e) {
            this.ErrorTextLabel.Text = this.m_strMessage;

            // The detail text goes to both controls, and the second switch below hides one of them
            // so that the other shows it.
            this.DetailMessageLabel.Text = this.m_strDetailInfo;
            this.DetailMessageTextBox.Text = this.m_strDetailInfo;

            // Each listed case hides the two groups that are not wanted. Any other value, such as
            // YesNo, leaves all three groups visible.
            switch (this.m_eButtons) {
                case (System.Windows.Forms.MessageBoxButtons.OK): {
                    this.gbOKCancel.Visible = false;
                    this.gbYesNoCancel.Visible = false;
                    break;
                }
                case (System.Windows.Forms.MessageBoxButtons.OKCancel): {
                    this.gbOK.Visible = false;
                    this.gbYesNoCancel.Visible = false;
                    break;
                }
                case (System.Windows.Forms.MessageBoxButtons.YesNoCancel): {
                    this.gbOKCancel.Visible = false;
                    this.gbOK.Visible = false;
                    break;
                }
                default: {
                    break;
                }
            }

            // Any style other than these two leaves both the label and the text box visible.
            switch(this.m_ContentsDisplayControlStyle){
                case (TorbeRen.Common.ContentsTextDisplayControlStyle.N0_DisplayWithLabel):{
                    this.DetailMessageTextBox.Visible = false;
                    break;
                }
                case (TorbeRen.Common.ContentsTextDisplayControlStyle.N1_DisplayWithTextBox):{
                    this.DetailMessageLabel.Visible = false;
                    break;
                }
                default: {
                    break;
                }
            }
        }

        /// <summary>
        /// The dialog result comes from the button's DialogResult property, set in
        /// InitializeComponent, not from this handler.
        /// </summary>
        private void btnYNC_Cancel_Click(object sender, EventArgs e) {

        }

        private void btnOK_Click(object sender, EventArgs e) {

        }
    }
}
