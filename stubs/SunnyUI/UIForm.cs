// Stand-in for the Sunny.UI library: the form base class, built on Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Sunny.UI defines many more themes; this stub has only these two.
    /// </summary>
    public enum UIStyle
    {
        Custom,
        Gray
    }

    public class UIForm : Form
    {
        public Color ControlBoxFillHoverColor { get; set; }
        public Color RectColor { get; set; }
        public bool ShowRadius { get; set; }
        public bool ShowRect { get; set; }
        public bool ShowShadow { get; set; }
        public UIStyle Style { get; set; }
        public Color TitleColor { get; set; }
        public Font TitleFont { get; set; }
        public int TitleHeight { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
