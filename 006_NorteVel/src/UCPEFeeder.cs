using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Feeder base of the edit screen: one lane per feeder slot (Define.frontFeederSlot), lanes
    /// taken by a pick drawn in its colour. A left click on a taken lane raises
    /// OnFeederLeftClickEvent with the index of the pick that sits there.
    /// </summary>
    public partial class UCPEFeeder : UserControl
    {
        public delegate void OnClickEventHandler(object sender, MouseEventArgs e, int index);
        public event OnClickEventHandler OnFeederLeftClickEvent;

        private Color[] laneColor;
        private int[] laneFeeder;

        public UCPEFeeder()
        {
            InitializeComponent();
            InitFeeder();
        }

        private int LaneCount
        {
            get { return Math.Max(Define.frontFeederSlot, 1); }
        }

        /// <summary>
        /// Empties every lane.
        /// </summary>
        public void InitFeeder()
        {
            laneColor = new Color[LaneCount];
            laneFeeder = new int[LaneCount];
            for (int i = 0; i < LaneCount; i++)
            {
                laneColor[i] = Color.DimGray;
                laneFeeder[i] = 0;
            }
            DrawRender();
        }

        /// <summary>
        /// Lanes a feeder takes on the base, from its width: 8mm one lane, 12mm and 16mm two,
        /// then one more lane per width step. Trays and other kinds take one lane.
        /// </summary>
        public int FeederSlot(PickData pick)
        {
            switch (pick.FeederType)
            {
                case "12mm":
                case "16mm":
                    return 2;
                case "24mm":
                    return 3;
                case "32mm":
                    return 4;
                case "44mm":
                    return 5;
                case "56mm":
                    return 6;
                case "72mm":
                    return 8;
                case "88mm":
                    return 10;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Marks feederNo (1-based lane) and the following slot - 1 lanes. Numbers outside the
        /// base are not drawn.
        /// </summary>
        public void DrawFeeder(int feederNo, Color color, int slot)
        {
            for (int i = 0; i < Math.Max(slot, 1); i++)
            {
                int lane = feederNo - 1 + i;
                if (lane < 0 || lane >= laneColor.Length)
                {
                    continue;
                }
                laneColor[lane] = color;
                laneFeeder[lane] = feederNo;
            }
        }

        public void DrawRender()
        {
            pnlFeeder.Invalidate();
        }

        private RectangleF LaneRect(int lane)
        {
            float width = (pnlFeeder.ClientSize.Width - 8) / (float)laneColor.Length;
            return new RectangleF(4 + lane * width, 20, Math.Max(width - 2, 1), Math.Max(pnlFeeder.ClientSize.Height - 24, 1));
        }

        private void pnlFeeder_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.Black);
            using (Font font = new Font("Arial", 7F))
            {
                for (int i = 0; i < laneColor.Length; i++)
                {
                    RectangleF r = LaneRect(i);
                    using (Brush b = new SolidBrush(laneColor[i]))
                    {
                        g.FillRectangle(b, r);
                    }
                    g.DrawString((i + 1).ToString(), font, Brushes.White, r.X, 4);
                }
            }
        }

        private void pnlFeeder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || OnFeederLeftClickEvent == null || Global.g_JobData == null)
            {
                return;
            }
            for (int lane = 0; lane < laneColor.Length; lane++)
            {
                if (!LaneRect(lane).Contains(e.X, e.Y) || laneFeeder[lane] == 0)
                {
                    continue;
                }
                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                {
                    if (Global.g_JobData.pickData[i].FeederNo == laneFeeder[lane])
                    {
                        OnFeederLeftClickEvent(this, e, i);
                        return;
                    }
                }
            }
        }

        private void pnlFeeder_Resize(object sender, EventArgs e)
        {
            DrawRender();
        }
    }
}
