using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Part recognition of one pick (pick grid menu). Inspect asks the machine to pick and look
    /// at the part (V4080, answered V4081 with 0, or 8000 when busy); V4085 events bring the
    /// found offset (SetInterrupt) and V4082 with status 4 ends the cycle (SetCtlInterrupt).
    /// Apply stores the offset in the pick (PartX, PartY, PartT).
    /// </summary>
    public partial class PartInspection : Form
    {
        private int index;
        private float x, y, r;
        private bool found;

        /// <summary>
        /// index is 0-based in pickData.
        /// </summary>
        public PartInspection(int index)
        {
            InitializeComponent();
            this.index = index;
            PickData pick = Global.g_JobData.pickData[index];
            lblPartValue.Text = (index + 1) + "   " + pick.Name + "   Feeder " + pick.FeederNo;
            lblResultValue.Text = string.Format("X {0:F3}  Y {1:F3}  R {2:F2}", pick.PartX, pick.PartY, pick.PartT);
        }

        private void btnInspect_Click(object sender, EventArgs e)
        {
            found = false;
            btnApply.Enabled = false;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "V4080";
            Global.g_Protocols.SND_HeadMsg = "I2";
            Global.g_Protocols.SND_BODY_ARRAY.Add(1);
            Global.g_Protocols.SND_BODY_ARRAY.Add(Global.g_JobData.pickData[index].FeederNo);

            if (!Global.CheckConnection())
            {
                return;
            }
            string ret = string.Empty;
            if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref ret) || Global.g_Protocols.RCV_ProcessMsg != "V4081")
            {
                lblStatus.Text = "Communication Error";
                return;
            }
            if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
            {
                lblStatus.Text = "The machine is busy.";
                return;
            }
            SetCtlInterrupt(true);
        }

        /// <summary>
        /// true while the machine works on the part: the buttons are locked.
        /// </summary>
        public void SetCtlInterrupt(bool flag)
        {
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate () { SetCtlInterrupt(flag); }));
                return;
            }
            btnInspect.Enabled = !flag;
            btnClose.Enabled = !flag;
            btnApply.Enabled = !flag && found;
            lblStatus.Text = flag ? "Inspecting part..." : (found ? "Part found" : "Done");
        }

        public void SetInterrupt(float X, float Y, float R)
        {
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate () { SetInterrupt(X, Y, R); }));
                return;
            }
            x = X;
            y = Y;
            r = R;
            found = true;
            lblResultValue.Text = string.Format("X {0:F3}  Y {1:F3}  R {2:F2}", X, Y, R);
            SetCtlInterrupt(false);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PickData pick = Global.g_JobData.pickData[index];
            pick.PartX = x;
            pick.PartY = y;
            pick.PartT = r;
            Define.bSave = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
