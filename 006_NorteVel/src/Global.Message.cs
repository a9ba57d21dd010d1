using System;
using System.Windows.Forms;

namespace NorteVel
{
    partial class Global
    {
        /// <summary>
        /// Sets a control's text from any thread.
        /// </summary>
        public static void SetText(Control ctl, string text)
        {
            if (ctl.InvokeRequired)
            {
                ctl.Invoke(new MethodInvoker(delegate () { ctl.Text = text; }));
            }
            else
            {
                ctl.Text = text;
            }
        }

        /// <summary>
        /// Puts a timed line at the top of a screen's message list (200 lines kept), from any thread.
        /// </summary>
        public static void AddMessage(ListBox list, string text)
        {
            if (list.InvokeRequired)
            {
                list.Invoke(new MethodInvoker(delegate () { AddMessage(list, text); }));
                return;
            }
            list.Items.Insert(0, DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            while (list.Items.Count > 200)
            {
                list.Items.RemoveAt(list.Items.Count - 1);
            }
        }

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
