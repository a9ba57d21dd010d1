/*
 * A Label that paints its own background as a vertical gradient, from COLOR at the top to COLORREF
 * at the bottom, and then draws its Text on top. The constructor turns on user painting with
 * double buffering and hooks the control's own Paint event. Every property setter calls
 * Invalidate, so a change repaints right away. The static GetRoundedRectPath builds a
 * rounded-rectangle path separately from this painting.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TorbeRen.UIControls
{
    /// <summary>
    /// 그라데이션 배경의 Label
    /// </summary>
    public class RoundLabel : Label
    {
        /// <summary>
        /// This alpha is used only when the constructor builds the two default colors. Changing it
        /// later causes a repaint but does not change the alpha of COLOR or COLORREF.
        /// </summary>
        private int opcity;
        private Color color1;
        private Color color2;

        /// <summary>
        /// Color Picker의 색상 지정
        /// </summary>        
        public Color COLOR
        {
            get { return color1; }
            set
            {
                color1 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Color Picker의 색상 지정
        /// </summary>
        public Color COLORREF
        {
            get { return color2; }
            set
            {
                color2 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Color of Opcity
        /// </summary>  
        public int Opcity
        {
            get { return opcity; }
            set
            {
                opcity = value;
                this.Invalidate();
            }
        }

        public RoundLabel() : base ()
        {
            // Set before the colors so the defaults below come out fully opaque (alpha 255).
            Opcity = 255;

            // UserPaint and AllPaintingInWmPaint make the control do all of its own drawing, and
            // DoubleBuffer draws off-screen first to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Paint += new PaintEventHandler(RoundPanel_Paint);

            COLOR = Color.FromArgb(Opcity, Color.FromArgb(102, 102, 102));
            COLORREF = Color.FromArgb(Opcity, Color.FromArgb(0, 0, 0));
            
        }

        private void RoundPanel_Paint(object sender, PaintEventArgs e)
        {
            RoundLabel senderPanel = (RoundLabel)sender;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;

            int width = senderPanel.ClientRectangle.Width;
            int height = senderPanel.ClientRectangle.Height;

            Rectangle rect = new Rectangle(0, 0, width, height);            

            // At 90 degrees the gradient runs from top to bottom, with COLOR at the top edge and
            // COLORREF at the bottom. A client area of zero width or height makes this brush
            // constructor throw ArgumentException.
            System.Drawing.Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, senderPanel.ClientRectangle.Width, senderPanel.ClientRectangle.Height), COLOR, COLORREF, 90f);
            e.Graphics.FillRectangle(br, rect);   
                        
            DrawStringInCenterBetter(this.Text, rect, e);
        }
   
        private void DrawStringInCenterBetter(string txt, Rectangle rec, PaintEventArgs e)
        {
            StringFormat sftmp = new StringFormat();			

            // Only MiddleLeft and MiddleRight change the horizontal alignment. Every other
            // TextAlign value, including the Top and Bottom ones, is drawn centered both ways.
            switch(TextAlign)
            {
                case System.Drawing.ContentAlignment.MiddleLeft:
                    sftmp.LineAlignment = StringAlignment.Center; //|상 간격 0비율 위치
                    sftmp.Alignment = StringAlignment.Near; //-좌 간격 0비율 위
                    break;
                case System.Drawing.ContentAlignment.MiddleRight:
                    sftmp.LineAlignment = StringAlignment.Center; //|상 간격 0비율 위치
                    sftmp.Alignment = StringAlignment.Far; //좌 간격 0비율 위
                    break;      
                default:
                    sftmp.LineAlignment = StringAlignment.Center; //|상 간격 0비율 위치
                    sftmp.Alignment = StringAlignment.Center; //좌 간격 0비율 위
                    break;
            }

            
            
            // The text is drawn in ForeColor and Font, laid out within the full client rectangle.
            System.Drawing.Brush br = new System.Drawing.SolidBrush(ForeColor);
            e.Graphics.DrawString(txt, Font, br, rec, sftmp);
        }
   

        /// <summary>
        /// 모서리가 둥근 사각형 경로를 만든다.
        /// </summary>
        /// <param name="rect">라벨 도형의 전체 크기</param>
        /// <param name="radius">반지름</param>
        /// <returns></returns>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Places a diameter-sized arc box at each corner in turn, going clockwise from the
            // top-left and adding one 90-degree arc per corner. GraphicsPath joins consecutive
            // arcs with straight edges, and CloseFigure joins the last arc back to the first.
            // Example: rect (0,0,100,40) with radius 10 gives 20x20 boxes at (0,0), (80,0),
            // (80,20) and (0,20).
            int diameter = radius * 2;
            //둥근 좌표 재조정
            Rectangle arc = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arc, 180, 90);

            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);

            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();
            return path;
        }
    }
}
