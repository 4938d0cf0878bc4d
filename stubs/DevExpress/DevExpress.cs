// Stand-in for the DevExpress WinForms suite (XtraEditors, XtraTab, Utils), which no package
// registry serves: the WinForms label, group box, list box and tab control with the members the
// designer files set; appearance and look-and-feel values are kept, and the ones WinForms has applied.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True }
    public enum HorzAlignment { Default, Center }
    public enum VertAlignment { Center }
    public enum Locations { Top }

    /// <summary>
    /// The Use flags are only stored and nothing in this stub reads them, so colours and font apply
    /// whether or not the flags are set. In DevExpress, an appearance value is used only when its
    /// Use flag is on.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>
    /// Passes the colours and font to the control it belongs to.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor2 { get; set; }
        public Color BackColor { get => owner.BackColor; set => owner.BackColor = value; }
        public Color ForeColor { get => owner.ForeColor; set => owner.ForeColor = value; }
        public Font Font { get => owner.Font; set => owner.Font = value; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Simple }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only a centered HAlignment reaches the label here, and VAlignment is never applied.
            // DevExpress applies both text options.
            if (Appearance.TextOptions.HAlignment == HorzAlignment.Center)
                TextAlign = ContentAlignment.MiddleCenter;
            base.OnPaint(e);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public BorderStyles BorderStyle { get; set; }
        public Locations CaptionLocation { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public new BorderStyles BorderStyle { get; set; }

        /// <summary>
        /// Any value but None just sets Sorted, so Descending sorts ascending and then reads back
        /// as Ascending. DevExpress can sort descending.
        /// </summary>
        public SortOrder SortOrder
        {
            get => Sorted ? SortOrder.Ascending : SortOrder.None;
            set => Sorted = value != SortOrder.None;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    using DevExpress.Utils;

    public enum TabButtonShowMode { Always }
    public enum TabHeaderLocation { Right }
    public enum TabPageImagePosition { Center }

    public class TabPageImageOptions
    {
        public Image Image { get; set; }
    }

    public class XtraTabPage : TabPage
    {
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new AppearanceObject(this);
        }

        public new AppearanceObject Appearance { get; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get => (XtraTabPage)SelectedTab;
            set => SelectedTab = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
