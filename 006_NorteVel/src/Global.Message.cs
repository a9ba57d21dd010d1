using System.Windows.Forms;

namespace NorteVel
{
    partial class Global
    {
        /// <summary>
        /// The alarm dialog behind MessageOpen. It is nested in Global so that the name Message
        /// does not hide System.Windows.Forms.Message elsewhere in the namespace. Kind 1
        /// (Define.M_YESNO) asks Yes/No, any other kind shows OK; Yes and OK return
        /// DialogResult.OK.
        /// </summary>
        public partial class Message : Form
        {
            public Message()
            {
                InitializeComponent();
            }

            public void AlarmMessage(string msg, int type)
            {
                lblMessage.Text = msg;
                if (type == Define.M_YESNO)
                {
                    lblTitle.Text = "CONFIRM";
                    btnOK.Text = "Yes";
                    btnCancel.Visible = true;
                }
                else
                {
                    lblTitle.Text = "MESSAGE";
                    btnOK.Text = "OK";
                    btnCancel.Visible = false;
                    btnOK.Left = (this.ClientSize.Width - btnOK.Width) / 2;
                }
            }
        }
    }
}
