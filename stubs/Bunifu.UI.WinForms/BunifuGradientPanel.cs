// Stand-in for the Bunifu UI gradient panel, which no package registry serves: a WinForms panel
// with the members the designer files set, painted with its top-left to bottom-right gradient.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms
{
    public class BunifuGradientPanel : Panel
    {
        public int BorderRadius { get; set; }
        public Color GradientBottomLeft { get; set; }
        public Color GradientBottomRight { get; set; }
        public Color GradientTopLeft { get; set; }
        public Color GradientTopRight { get; set; }
        public int Quality { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Width == 0 || Height == 0 || BackgroundImage != null)
                return;
            using (var brush = new LinearGradientBrush(ClientRectangle, GradientTopLeft, GradientBottomRight, LinearGradientMode.ForwardDiagonal))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
