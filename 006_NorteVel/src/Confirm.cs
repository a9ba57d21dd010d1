/*
 * Borderless message dialog whose label shows text given directly or looked up by a numeric code
 * through CFileHandler.ReadMessage; its Resume and Reset buttons close it with DialogResult.Retry
 * and Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public partial class Confirm : Form
    {
        public Confirm()
        {
            InitializeComponent();
        }

        #region drag
        bool dragging;
        Point dragCursorPoint;
        Point dragFormPoint;
        #endregion

        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Moves the form by how far the cursor has travelled since the press. Pressed at
                // (100,100) with the form at (50,50), a cursor now at (130,90) gives a form
                // location of (80,40).
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        public void SetMessage(int code)
        {
            string szText = string.Empty;
            szText = CFileHandler.ReadMessage(code);

            lblErrorText.Text = szText;
        }

        public void SetMessage(string code)
        {
            lblErrorText.Text = code;
        }
    }
}
