using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Asks the image refresh time (ms) of the vision display; UCVision applies it on OK.
    /// </summary>
    public partial class VisionTimer : Form
    {
        public VisionTimer(bool isNetworkViewer, int time)
        {
            InitializeComponent();
            lblViewer.Text = isNetworkViewer ? "Network viewer" : "Local viewer";
            numTime.Value = System.Math.Max(numTime.Minimum, System.Math.Min(numTime.Maximum, time));
        }

        public int GetTime()
        {
            return (int)numTime.Value;
        }
    }
}
