// Stand-in for the MediaSlider control (a drawn slider with fly-out and animated button): a
// TrackBar that takes its look settings and raises ValueChanged with the slider's own delegate.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaSlider
{
    public class MediaSlider : TrackBar
    {
        public enum AnimateSpeed { FAST, NORMAL, SLOW, VERYFAST }
        public enum ButtonType { ROUND, GLASS_ROUND, GLASS_HORIZONTAL, GLASS_VERTICAL, HORIZONTAL_ARROW, MMC_BUTTON, VERTICAL_ARROW }
        public enum FlyOutStyle { NONE, ONMOUSEOVER, PERSISTANT, LARGE }
        public enum TickMode { STANDARD, COMPOSITE, PRECISION, LARGE, EVEN }
        public enum TrackType { BASIC, PROGRESS }

        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        public new event ValueChangedDelegate ValueChanged;

        /// <summary>
        /// The look settings from Animated down to TrackStyle are only stored, and the TrackBar
        /// draws itself as usual. MediaSlider paints its own track, button and fly-out from them.
        /// </summary>
        public bool Animated { get; set; }
        public float AnimationSize { get; set; }
        public AnimateSpeed AnimationSpeed { get; set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public Color ButtonAccentColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public int ButtonCornerRadius { get; set; }
        public Size ButtonSize { get; set; }
        public ButtonType ButtonStyle { get; set; }
        public bool ShowButtonOnHover { get; set; }
        public FlyOutStyle SliderFlyOut { get; set; }
        public bool SmoothScrolling { get; set; }
        public Color TickColor { get; set; }
        public TickMode TickType { get; set; }
        public Color TrackBorderColor { get; set; }
        public int TrackDepth { get; set; }
        public Color TrackFillColor { get; set; }
        public Color TrackProgressColor { get; set; }
        public bool TrackShadow { get; set; }
        public Color TrackShadowColor { get; set; }
        public TrackType TrackStyle { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
