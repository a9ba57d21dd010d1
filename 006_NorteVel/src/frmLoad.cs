using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Loading window Main shows on its own thread (ShowLoading) while the UI thread works.
    /// </summary>
    public partial class frmLoad : Form
    {
        public frmLoad()
        {
            InitializeComponent();
        }
    }
}
