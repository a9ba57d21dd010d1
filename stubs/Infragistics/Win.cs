// Stand-in for the Infragistics.Win base types (appearances, value lists, style enums) that the
// designer code of 001_DeviceDll and 006_NorteVel uses. An appearance carries colours, font and
// image; the stand-in controls apply the colours, the image and the font style they can show.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted, Dashed, Etched, Rounded1, Rounded4, TwoColor, Rounded1Etched, Rounded3, Rounded4Thick, WindowsVistaStyle }
    public enum UIElementButtonStyle { Default, Flat, Borderless, Button, Button3D, PopupBorderless, Popup, WindowsVistaButton }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, Elevated }
    public enum GradientAlignment { Default, Element, Form, Container, Client }
    public enum BackHatchStyle { Default, None, ForwardDiagonal, BackwardDiagonal }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, ScenicRibbon, WindowsVista }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, OnFocus, Never }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }

    public class FontData
    {
        public string BoldAsString { get; set; }
        public string ItalicAsString { get; set; }
        public string StrikeoutAsString { get; set; }
        public string UnderlineAsString { get; set; }
        public float SizeInPoints { get; set; }

        /// <summary>
        /// The font style these settings ask for on top of the control's own font.
        /// </summary>
        internal Font Apply(Font baseFont)
        {
            FontStyle style = baseFont.Style;
            style = Set(style, FontStyle.Bold, BoldAsString);
            style = Set(style, FontStyle.Italic, ItalicAsString);
            style = Set(style, FontStyle.Strikeout, StrikeoutAsString);
            style = Set(style, FontStyle.Underline, UnderlineAsString);
            float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
            if (style == baseFont.Style && size == baseFont.SizeInPoints)
                return baseFont;
            return new Font(baseFont.FontFamily, size, style);
        }

        private static FontStyle Set(FontStyle style, FontStyle flag, string value)
        {
            if (string.Equals(value, "True", StringComparison.OrdinalIgnoreCase))
                return style | flag;
            if (string.Equals(value, "False", StringComparison.OrdinalIgnoreCase))
                return style & ~flag;
            return style;
        }
    }

    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Image image;

        public Appearance()
        {
            FontData = new FontData();
        }

        /// <summary>
        /// Raised when a setting the stand-in controls show (colours, image) changes.
        /// </summary>
        public event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public FontData FontData { get; private set; }
        /// <summary>
        /// AlphaLevel and the gradient, hatch, border, disabled, mouse-over and alignment settings
        /// below are only stored in this stub: they raise no Changed and ApplyTo never reads them.
        /// Infragistics uses them when it draws the element.
        /// </summary>
        public int AlphaLevel { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public int BorderSize { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color MouseDownBackColor { get; set; }
        public Color MouseOverBackColor { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the colours and font of this appearance on a control; empty colours leave it as is.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (!backColor.IsEmpty)
                control.BackColor = backColor;
            if (!foreColor.IsEmpty)
                control.ForeColor = foreColor;
            control.Font = FontData.Apply(control.Font);
        }

        /// <summary>
        /// Follows an appearance property of a control: applies the new one now and on each change.
        /// </summary>
        internal static Appearance Track(Control control, Appearance value)
        {
            EventHandler apply = delegate { value.ApplyTo(control); };
            if (value != null)
            {
                value.Changed += apply;
                value.ApplyTo(control);
            }
            return value;
        }
    }

    public class ValueListItem
    {
        public ValueListItem()
        {
            Appearance = new Appearance();
        }

        public ValueListItem(object dataValue, string displayText) : this()
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public Appearance Appearance { get; set; }
        public CheckState CheckState { get; set; }
        public string ForceApplyResources { get; set; }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(DisplayText))
                return DisplayText;
            return DataValue == null ? string.Empty : DataValue.ToString();
        }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        /// <summary>
        /// Raised after each change so the owner can rebuild what it shows.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Only Add(object), AddRange and Clear raise Changed here. Add(ValueListItem), Insert,
        /// Remove and the indexer come straight from List&lt;ValueListItem&gt; and raise nothing,
        /// and a call made through a List&lt;ValueListItem&gt; reference reaches the base method,
        /// so the owner does not rebuild. The Infragistics collection updates its list on any
        /// change.
        /// </summary>
        public ValueListItem Add(object dataValue)
        {
            var item = new ValueListItem(dataValue, dataValue == null ? string.Empty : dataValue.ToString());
            base.Add(item);
            OnChanged();
            return item;
        }

        public new void AddRange(IEnumerable<ValueListItem> items)
        {
            base.AddRange(items);
            OnChanged();
        }

        public new void Clear()
        {
            base.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
