/*
 * Draws six nozzle holes as circles on a panel, lets the user right-click a hole to mark it Y or
 * N, and saves the marks to Global.g_UseAnc as 1 or 0. The constructor loads the marks, DrawAnc
 * paints them and records each circle's x, and the mouse handler hit-tests against those x values.
 * OK checks that enough Y holes remain for Global.g_OptNozzle.Count.
 */
using System;

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class frmNozzle : Form
    {
        private Graphics g_Job;
        private AncNozzle[] anc;
        private int selectHoleNo;

        public frmNozzle()
        {
            InitializeComponent();
            // Drawings made through this stored Graphics are lost on a repaint unless DrawAnc runs
            // again.
            g_Job = pnlAnc.CreateGraphics();

            anc = new AncNozzle[6];
            for (int i = 0; i < anc.Length; i++)
            {
                anc[i] = new AncNozzle();
                anc[i].holeNo = i + 1;
                // Any g_UseAnc value other than 1 becomes N.
                anc[i].type = Global.g_UseAnc[i].Equals(1) ? "Y" : "N";
            }
        }

        private void DrawAnc()
        {
            Pen p = new Pen(Color.Red, 1);
            Brush b = null;
            string tmpStr = "Y";
            for (int i = 0; i < 6; i++)
            {
                tmpStr = anc[i].type;
                if (tmpStr == "Y")
                {
                    b = new SolidBrush(Color.Blue);
                }
                else
                {
                    b = new SolidBrush(Color.Black);
                }
                // Circles are 50 pixels apart starting at x 36, so index 2 spans x 136 to 186.
                g_Job.DrawEllipse(p, i * 50 + 36, 5, 50, 50);
                g_Job.FillEllipse(b, i * 50 + 36, 5, 50, 50);
                anc[i].x = i * 50 + 36;
                g_Job.DrawString(tmpStr, new Font("Consolas", 12f, FontStyle.Bold), new SolidBrush(Color.Yellow), (i * 50) + 53, 20f);
            }
        }

        private void frmNozzle_Load(object sender, EventArgs e)
        {
            DrawAnc();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawAnc();
            base.OnPaint(e);
        }

        private void pnlAnc_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                // Neighbouring circles share an edge, so a click exactly on it selects the lower
                // index.
                if (e.X >= anc[i].x && e.X <= anc[i].x + 50 && e.Y >= 5 && e.Y <= 55)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // This is the 0-based array index, one less than holeNo.
                        selectHoleNo = i;
                        PopUp.Show(pnlAnc, new Point(e.X, e.Y));
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Handles both menu items and tells them apart by their text.
        /// </summary>
        private void YesScript_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Text == "YES")
            {
                anc[selectHoleNo].type = "Y";
            }
            else
            {
                anc[selectHoleNo].type = "N";
            }
            DrawAnc();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int unuseAnc = 0;
            for (int i = 0; i < 6; i++)
            {
                if (anc[i].type == "N")
                {
                    unuseAnc++;
                }
            }

            // With two holes marked N, four remain: three optimized nozzles pass, while five keep
            // the dialog open.
            if (6 - unuseAnc < Global.g_OptNozzle.Count)
            {
                MessageBox.Show(Global.g_OptNozzle.Count.ToString() + " 개의 ANC Hole 이 필요합니다.");
                return;
            }

            for (int i = 0; i < 6; i++)
            {
                Global.g_UseAnc[i] = anc[i].type.Equals("Y") ? 1 : 0;
            }
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Holds one hole's number, its drawn left edge and its Y or N mark.
    /// </summary>
    public class AncNozzle
    {
        public int holeNo;
        public int x;
        public int y;
        public int w;
        public int h;
        public string type = "Y";
    }
}
