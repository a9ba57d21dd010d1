using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Undocked vision window: takes Global.g_Vision out of the edit screen and gives it back
    /// when closed. In the vertical layout there is no dock to return to, so it stays open.
    /// </summary>
    public partial class VisionForm : Form
    {
        public VisionForm()
        {
            InitializeComponent();
            this.Controls.Add(Global.g_Vision);
            Global.g_Vision.Dock = DockStyle.Fill;
        }

        private void VisionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Define.DisplayType == 1 && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }
            this.Controls.Remove(Global.g_Vision);
            if (Global.g_MainForm != null && Global.g_MainForm.edit != null)
            {
                Global.g_MainForm.edit.DockVision();
            }
            Global.g_Vision.UseDock(true);
        }
    }
}
