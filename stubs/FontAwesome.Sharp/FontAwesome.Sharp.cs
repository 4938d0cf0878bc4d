// Stand-in for the FontAwesome.Sharp icon controls, which no package registry serves here: the
// WinForms button and picture box with the icon members the designer files set; no icon is drawn.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        Add,
        CalendarTimes,
        CheckSquare,
        ChevronCircleLeft,
        Close,
        Database,
        MagnifyingGlass,
        Print,
        Server
    }

    public enum IconFont
    {
        Auto
    }

    public class IconButton : Button
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; }
    }

    public class IconPictureBox : PictureBox
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; }
    }
}
