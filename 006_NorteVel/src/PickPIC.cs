using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Pick teaching window (pick grid menu): moves the head to the pick position (P2210 with
    /// update 0) or takes the head position as the pick's new X, Y (update 1).
    /// </summary>
    public partial class PickPIC : Form
    {
        private CSendProtocol sendprotocol = new CSendProtocol();
        private int index;

        /// <summary>
        /// index is 0-based in pickData.
        /// </summary>
        public PickPIC(int index)
        {
            InitializeComponent();
            this.index = index;
            ShowPick();
        }

        private void ShowPick()
        {
            PickData pick = Global.g_JobData.pickData[index];
            lblPickValue.Text = (index + 1) + "   " + pick.Name + "   Feeder " + pick.FeederNo;
            lblPosValue.Text = string.Format("X {0:F3}  Y {1:F3}  Z {2:F3}", pick.Pos.x, pick.Pos.y, pick.Pos.z);
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            TeachingPosition pos = new TeachingPosition();
            lblStatus.Text = sendprotocol.PointTeaching_PIC(1, index + 1, ref pos, 0) ? "Moved to pick " + (index + 1) : "Move failed";
        }

        private void btnTeach_Click(object sender, EventArgs e)
        {
            TeachingPosition pos = new TeachingPosition();
            if (!sendprotocol.PointTeaching_PIC(1, index + 1, ref pos, 1))
            {
                lblStatus.Text = "Teaching failed";
                return;
            }
            Global.g_JobData.pickData[index].Pos.x = pos.X;
            Global.g_JobData.pickData[index].Pos.y = pos.Y;
            Define.bSave = true;
            lblStatus.Text = string.Format("Taught X {0:F3} Y {1:F3}", pos.X, pos.Y);
            ShowPick();
        }

        public void GetMsg()
        {
            Global.SetText(lblStatus, EventText(Global.g_Interruptprotocol));
        }

        /// <summary>
        /// "CODE HEAD i0 i1 ..." of a parsed message (up to four integers); the text of its code when the first integer is an
        /// error code (I2 head, as CSendProtocol reads it).
        /// </summary>
        public static string EventText(CProtocols prot)
        {
            string text = prot.RCV_ProcessMsg + " " + prot.RCV_HeadMsg;
            for (int i = 0; i < prot.MCS_RCV_BODY_TYPE.Count && i < prot.MCS_RCV_BODY_COUNT.Count; i++)
            {
                int n;
                if (prot.MCS_RCV_BODY_TYPE[i].ToString() == "I" && int.TryParse(prot.MCS_RCV_BODY_COUNT[i].ToString(), out n))
                {
                    for (int j = 0; j < n && j < 4; j++)
                    {
                        text += " " + prot.MCS_RCV_INT[j];
                    }
                    break;
                }
            }
            if (prot.RCV_HeadMsg == "I2" && prot.MCS_RCV_INT[0] != 0)
            {
                text += "  " + CFileHandler.ReadMessage(prot.MCS_RCV_INT[1]);
            }
            return text;
        }
    }
}
