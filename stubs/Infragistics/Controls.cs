// Stand-in for the Infragistics controls used by the designer code of 001_DeviceDll and
// 006_NorteVel, each on the nearest WinForms control: UltraGroupBox on GroupBox, UltraLabel on
// Label, UltraTabControl on TabControl, UltraOptionSet on a panel of radio buttons,
// UltraNumericEditor on NumericUpDown, UltraStatusBar on StatusStrip, UltraGrid on DataGridView,
// UltraGauge on a plain control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularInset, RectangularSolid, RectangularDouble, RectangularDoubleSolid, Rounded, RoundedSolid, HeaderSolid, HeaderDouble, HeaderDoubleSolid, HeaderSolidWithIndicator, HeaderDoubleWithIndicator, BorderOnly, IntegratedOffice }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = Appearance.Track(this, value); }
        }

        public Appearance HeaderAppearance { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraLabel : Label, ISupportInitialize
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set
            {
                appearance = Appearance.Track(this, value);
                if (value != null && value.Image != null)
                    Image = value.Image;
            }
        }

        public UIElementBorderStyle BorderStyleInner { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Flat, PropertyPage, Excel, Wizard, VisualStudio, Office2003, Office2007Ribbon, VisualStudio2005, StateButtons, Vs2005, CustomFill }

    public class UltraTabPageControl : TabPage
    {
    }

    /// <summary>
    /// The page whose controls every tab shows; the stand-in keeps it out of the tab strip.
    /// </summary>
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    public class UltraTab
    {
        private string text = string.Empty;
        private UltraTabPageControl tabPage;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (tabPage != null)
                    tabPage.Text = value;
            }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null)
                    value.Text = text;
            }
        }
    }

    public class UltraTabsCollection : List<UltraTab>
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<UltraTab> tabs)
        {
            base.AddRange(tabs);
            owner.ShowTabs();
        }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs
        {
            get { return tabs; }
        }

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UltraTabControlStyle Style { get; set; }

        /// <summary>
        /// Shows the pages of the tabs, in tab order; pages added to Controls otherwise stay out.
        /// </summary>
        internal void ShowTabs()
        {
            TabPages.Clear();
            foreach (UltraTab tab in tabs)
            {
                if (tab.TabPage != null)
                    TabPages.Add(tab.TabPage);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private int checkedIndex = -1;

        public UltraOptionSet()
        {
            items.Changed += delegate { Rebuild(); };
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items
        {
            get { return items; }
        }

        public new UIElementBorderStyle BorderStyle { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex)
                    return;
                checkedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex] : null; }
        }

        private void Rebuild()
        {
            Controls.Clear();
            int x = 0;
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var radio = new RadioButton();
                radio.Text = items[i].ToString();
                radio.AutoSize = true;
                radio.Location = new Point(x, 0);
                radio.Checked = i == checkedIndex;
                radio.CheckedChanged += delegate { if (radio.Checked) CheckedIndex = index; };
                Controls.Add(radio);
                x += radio.PreferredSize.Width + ItemSpacingHorizontal;
            }
            if (checkedIndex >= items.Count)
                checkedIndex = -1;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Rebuild();
        }
    }

    public class UltraNumericEditor : NumericUpDown
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = Appearance.Track(this, value); }
        }

        public new object Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value))); }
        }

        public object MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = Convert.ToDecimal(value); }
        }

        public object MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = Convert.ToDecimal(value); }
        }

        public string MaskInput { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, AutoStatusText, Button, Marquee, Progress, Date, Time, KeyState, InsertKeyState, ControlContainer, MDIList, CursorPosition }
    public enum PanelSizingMode { Adjustable, Automatic, Fixed, Spring }
    public enum MarqueeStyle { Continuous, Bounce, SlideIn }
    public enum Direction { RightToLeft, LeftToRight }

    public class MarqueeInfo
    {
        public bool IsActive { get; set; }
        public Direction MarqueeDirection { get; set; }
        public int MarqueeScrollAmount { get; set; }
        public MarqueeStyle MarqueeStyle { get; set; }
    }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        private Appearance appearance;
        private PanelSizingMode sizingMode;

        public UltraStatusPanel()
        {
            MarqueeInfo = new MarqueeInfo();
            Label.AutoSize = false;
            Label.TextAlign = ContentAlignment.MiddleLeft;
            Label.ImageAlign = ContentAlignment.MiddleLeft;
        }

        public string Text
        {
            get { return Label.Text; }
            set { Label.Text = value; }
        }

        public int Width
        {
            get { return Label.Width; }
            set { Label.Width = value; }
        }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set
            {
                sizingMode = value;
                Label.Spring = value == PanelSizingMode.Spring;
            }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set
            {
                appearance = value;
                if (value != null)
                {
                    value.Changed += delegate { Show(value); };
                    Show(value);
                }
            }
        }

        public PanelStyle Style { get; set; }
        public bool Checked { get; set; }
        public MarqueeInfo MarqueeInfo { get; private set; }

        private void Show(Appearance value)
        {
            Label.Image = value.Image;
            if (!value.ForeColor.IsEmpty)
                Label.ForeColor = value.ForeColor;
        }
    }

    public class UltraStatusPanelsCollection : List<UltraStatusPanel>
    {
        private readonly UltraStatusBar owner;

        internal UltraStatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<UltraStatusPanel> panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                Add(panel);
                owner.Items.Add(panel.Label);
            }
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly UltraStatusPanelsCollection panels;
        private Appearance appearance;

        public UltraStatusBar()
        {
            panels = new UltraStatusPanelsCollection(this);
        }

        public UltraStatusPanelsCollection Panels
        {
            get { return panels; }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = Appearance.Track(this, value); }
        }

        public new UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStylePanel { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public int InterPanelSpacing { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView
    {
    }
}

namespace Infragistics.Win.UltraWinGauge
{
    public class UltraGauge : Control
    {
    }
}
