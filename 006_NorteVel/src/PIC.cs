using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Placement teaching window (opened from the board picture's PIC menu after the machine took
    /// the job): moves the head to a placement (P2610 with update 0) or takes the head position as
    /// the placement's new X, Y (update 1). Machine events of the session arrive in GetMsg.
    /// </summary>
    public partial class PIC : Form
    {
        private CSendProtocol sendprotocol = new CSendProtocol();
        private int index;
        private int blockIndex;

        /// <summary>
        /// index is 0-based in placeData; blockIndex -1 is the base board, else the 0-based block.
        /// </summary>
        public PIC(int index, int blockIndex)
        {
            InitializeComponent();
            this.index = index;
            this.blockIndex = blockIndex;
            ShowPlace();
        }

        private void ShowPlace()
        {
            PlaceData place = Global.g_JobData.placeData[index];
            lblPlaceValue.Text = (index + 1) + " / " + Global.g_JobData.options.PlaceNo + "   " + place.LocID + "   " + place.Name;
            lblBlockValue.Text = blockIndex < 0 ? "Base" : (blockIndex + 1).ToString();
            lblPosValue.Text = string.Format("X {0:F3}  Y {1:F3}  R {2:F2}", place.Pos.Org.x, place.Pos.Org.y, place.Pos.Org.r);
            btnPrev.Enabled = index > 0;
            btnNext.Enabled = index < Global.g_JobData.options.PlaceNo - 1;
        }

        private void SelectPlace(int newIndex)
        {
            index = newIndex;
            ShowPlace();
            if (Global.g_MainForm != null && Global.g_MainForm.edit != null)
            {
                Global.g_MainForm.edit.SelectCompImage(index + 1, blockIndex < 0 ? 1 : blockIndex + 1);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            SelectPlace(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectPlace(index + 1);
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            TeachingPosition pos = new TeachingPosition();
            if (!sendprotocol.PointTeaching_PIC(0, index + 1, ref pos, 0))
            {
                lblStatus.Text = "Move failed";
                return;
            }
            lblStatus.Text = "Moved to placement " + (index + 1);
        }

        private void btnTeach_Click(object sender, EventArgs e)
        {
            TeachingPosition pos = new TeachingPosition();
            if (!sendprotocol.PointTeaching_PIC(0, index + 1, ref pos, 1))
            {
                lblStatus.Text = "Teaching failed";
                return;
            }
            PlaceData place = Global.g_JobData.placeData[index];
            if (Global.g_MainForm != null && Global.g_MainForm.edit != null)
            {
                Global.g_MainForm.edit.ChangeDevice(index + 1, pos.X, pos.Y, place.Pos.Org.r);
            }
            else
            {
                place.Pos.Org.x = pos.X;
                place.Pos.Org.y = pos.Y;
            }
            Define.bSave = true;
            lblStatus.Text = string.Format("Taught X {0:F3} Y {1:F3}", pos.X, pos.Y);
            ShowPlace();
        }

        /// <summary>
        /// Shows the machine event Main routed here (Global.g_Interruptprotocol).
        /// </summary>
        public void GetMsg()
        {
            Global.SetText(lblStatus, PickPIC.EventText(Global.g_Interruptprotocol));
        }
    }
}
