// Stand-in for the MetroFramework UI library (not served by NuGet): thin WinForms subclasses
// with only the members that Form1 uses. Properties that only style the Metro look keep their
// value and do nothing else.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Default,
        Blue
    }

    public enum MetroThemeStyle
    {
        Light
    }

    public enum MetroLabelSize
    {
        Small
    }

    public enum MetroButtonWeight
    {
        Light
    }

    public enum MetroTabControlWeight
    {
        Regular
    }
}

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType
    {
        AeroShadow
    }

    public enum MetroFormTextAlign
    {
        Center
    }

    public class MetroForm : Form
    {
        public bool DisplayHeader { get; set; }
        public bool Resizable { get; set; }
        public MetroFormShadowType ShadowType { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroFormTextAlign TextAlign { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public MetroTabControlWeight FontWeight { get; set; }
        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
        public bool WrapToLine { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroButtonWeight FontWeight { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        public MetroButton CustomButton { get; } = new MetroButton();
        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
    }
}

namespace MetroFramework.Drawing.Html
{
    public class HtmlLabel : Label
    {
        public bool AutoScroll { get; set; }
        public Size AutoScrollMinSize { get; set; }
    }
}
