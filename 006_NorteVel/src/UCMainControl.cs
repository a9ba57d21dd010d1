using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Left panel of the main window: the file menu button and the edit, run and environment
    /// screen buttons. Main switches screens by the clicked button's Name.
    /// </summary>
    public partial class UCMainControl : UserControl
    {
        public delegate void OnClickEventHandler(object sender, MouseEventArgs e);
        public event OnClickEventHandler OnClickEvent;

        private static readonly Color SelectColor = Color.DarkOrange;
        private static readonly Color NormalColor = Color.FromArgb(64, 64, 64);

        public UCMainControl()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            SelectButton(btnRun);
        }

        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            // The file button opens a menu and does not change the screen.
            if (b != btnOpen)
            {
                SelectButton(b);
            }
            if (OnClickEvent != null)
            {
                OnClickEvent(sender, e);
            }
        }

        private void SelectButton(Button b)
        {
            btnEdit.BackColor = NormalColor;
            btnRun.BackColor = NormalColor;
            btnEnv.BackColor = NormalColor;
            b.BackColor = SelectColor;
        }

        /// <summary>
        /// Marks the edit screen as shown, after a job was opened or created there.
        /// </summary>
        public void ChangeBackImage()
        {
            SelectButton(btnEdit);
        }

        /// <summary>
        /// false while a run is going: the file menu and the environment screen are locked.
        /// </summary>
        public void ChangeButton(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate () { ChangeButton(flag); }));
                return;
            }
            btnOpen.Enabled = flag;
            btnEnv.Enabled = flag;
            if (!flag)
            {
                SelectButton(btnRun);
            }
        }
    }
}
