using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Short notice (run started, run failed, production end). With an interval it closes by
    /// itself after that many milliseconds; with 0 it waits for OK.
    /// </summary>
    public partial class Display : Form
    {
        public Display()
        {
            InitializeComponent();
        }

        public void TimeCheck(int Interval, string Mes)
        {
            lblMessage.Text = Mes;
            if (Interval > 0)
            {
                tmrClose.Interval = Interval;
                tmrClose.Start();
                btnOK.Visible = false;
            }
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Stop();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
