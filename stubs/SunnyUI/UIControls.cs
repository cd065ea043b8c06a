// Stand-in for the Sunny.UI library: its controls, each built on the matching Windows Forms control.
// Colours map to the nearest Windows Forms property; radii, styles and the other looks are only kept.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Sunny.UI's own enum also has a DropDown member for an editable box; this stub offers only
    /// DropDownList.
    /// </summary>
    public enum UIDropDownStyle
    {
        DropDownList
    }

    public class UIButton : Button
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public int Radius { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; }
        public Font TipsFont { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        /// <summary>
        /// Reads back DropDownList whatever is set and always makes the box a non-editable list,
        /// unlike Sunny.UI, where DropDown gives an editable box.
        /// </summary>
        public new UIDropDownStyle DropDownStyle
        {
            get => UIDropDownStyle.DropDownList;
            set => base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemRectColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public class UIListBox : ListBox
    {
        public int Count => Items.Count;
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color HoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
    }

    public class UIMarkLabel : UILabel
    {
        public Color MarkColor { get; set; }
    }

    public class UISymbolLabel : UILabel
    {
        public int Symbol { get; set; }
    }

    public class UILedLabel : UILabel
    {
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public int ImageSize { get; set; }
        public int Radius { get; set; }
        public UIStyle Style { get; set; }
    }

    /// <summary>
    /// An on/off switch: a push-like check box. Setting Active to a new value, or a click, raises ValueChanged.
    /// </summary>
    public class UISwitch : CheckBox
    {
        public delegate void OnValueChanged(object sender, bool value);

        public event OnValueChanged ValueChanged;

        public UISwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            ShowState();
        }

        public bool Active { get => Checked; set => Checked = value; }
        public Color ActiveColor { get; set; } = Color.Green;
        public Color InActiveColor { get; set; } = Color.Gray;
        public Color DisabledColor { get; set; }
        public UIStyle Style { get; set; }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            ShowState();
            ValueChanged?.Invoke(this, Checked);
        }

        private void ShowState()
        {
            Text = Checked ? "ON" : "OFF";
            BackColor = Checked ? ActiveColor : InActiveColor;
        }
    }

    public class UIPanel : Panel
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIProcessBar : ProgressBar
    {
        public delegate void OnValueChanged(object sender, int value);

        public event OnValueChanged ValueChanged;

        public new int Value
        {
            get => base.Value;
            set
            {
                base.Value = value;
                ValueChanged?.Invoke(this, value);
            }
        }

        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public new UIStyle Style { get; set; }
    }

    /// <summary>
    /// A round progress indicator, shown here as its value in percent.
    /// </summary>
    public class UIRoundProcess : Label
    {
        private int value;

        public UIRoundProcess()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            Value = 0;
        }

        public int Value
        {
            get => value;
            set
            {
                this.value = value;
                Text = value + "%";
            }
        }

        public Color ForeColor2 { get; set; }
        public int Inner { get; set; }
        public int Outer { get; set; }
        public Color ProcessBackColor { get; set; }
        public Color ProcessColor { get; set; }
        public int Radius { get; set; }
        public UIStyle Style { get; set; }
        public bool TouchPressClick { get; set; }
    }

    public class UITextBox : TextBox
    {
        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Point ButtonSymbolOffset { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UITabControl : TabControl
    {
        /// <summary>
        /// Kept only: the tabs are drawn by Windows Forms itself.
        /// </summary>
        public new TabDrawMode DrawMode { get; set; }
        public Color FillColor { get; set; }
        public string MainPage { get; set; }
        public UIStyle Style { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public Font TipsFont { get; set; }
    }
}
