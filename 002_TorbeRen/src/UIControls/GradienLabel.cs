/*
 * Draws a label whose background is a linear gradient between two colors, framed by either a flat
 * colored border or a 3D border. Each appearance property stores its value in a protected field
 * and calls Invalidate, so the next paint picks it up. OnPaintBackground reads those fields and
 * replaces the normal background fill, and the base Label still draws the text on top of the
 * gradient.
 */
namespace TorbeRen.UIControls {
    public class GradienLabel : System.Windows.Forms.Label {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// The DefaultValue attributes here and below match the field initializers, so the designer
        /// treats unchanged values as defaults and does not serialize them.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("The first gradient color.")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color GradientColorOne {
            get {
                return m_GradientColorOne;
            }
            set {
                m_GradientColorOne = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.Description("The second gradient color.")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Blue")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color GradientColorTwo {
            get {
                return m_GradientColorTwo;
            }
            set {
                m_GradientColorTwo = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.Description("Gradient Mode")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Drawing2D.LinearGradientMode), "ForwardDiagonal")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode {
            get {
                return m_GradientMode;
            }
            set {
                m_GradientMode = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("BorderStyle")]
        [System.ComponentModel.DefaultValue(typeof(TorbeRen.Common.LabelBorderStyle), "Solid")]
        public TorbeRen.Common.LabelBorderStyle BorderStyle {
            get {
                return m_BorderStyle;
            }
            set {
                m_BorderStyle = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Used only by the Solid style; the 3D border ignores this color.
        /// </summary>
        public System.Drawing.Color BorderColor {
            get {
                return m_BorderColor;
            }
            set {
                m_BorderColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Hidden from the designer and the editor. Reads always return Color.Empty and writes are
        /// dropped, since the gradient paints over the whole background anyway.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override System.Drawing.Color BackColor {
            get {
                return default(System.Drawing.Color);
            }
            set {
            }
        }
        protected System.Drawing.Color m_GradientColorOne = System.Drawing.Color.White;
        protected System.Drawing.Color m_GradientColorTwo = System.Drawing.Color.Blue;
        protected System.Drawing.Drawing2D.LinearGradientMode m_GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
        protected TorbeRen.Common.LabelBorderStyle m_BorderStyle = TorbeRen.Common.LabelBorderStyle.Solid;
        protected System.Drawing.Color m_BorderColor = System.Drawing.Color.FromArgb(200, 205, 222);
        public GradienLabel() {
            InitializeComponent();
        }
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
            System.Drawing.Graphics graphics = e.Graphics;
            // The rectangle covers the whole control, so for ForwardDiagonal the gradient runs
            // from GradientColorOne at the top-left corner to GradientColorTwo at the
            // bottom-right.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientColorOne, m_GradientColorTwo, GradientMode)) {
                graphics.FillRectangle(brush, rect);
            }
            // Solid draws a flat frame in BorderColor and returns before any 3D border is drawn.
            if (m_BorderStyle == TorbeRen.Common.LabelBorderStyle.Solid) {
                System.Windows.Forms.ControlPaint.DrawBorder(graphics, rect, BorderColor, System.Windows.Forms.ButtonBorderStyle.Solid);
                return;
            }
            // Any other style is cast by its numeric value to Border3DStyle, so each non-Solid
            // LabelBorderStyle member must hold the value of the 3D style it is meant to produce.
            System.Windows.Forms.ControlPaint.DrawBorder3D(graphics, rect, (System.Windows.Forms.Border3DStyle)BorderStyle);
        }
    }
}
