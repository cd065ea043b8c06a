using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Setting_Management
{
    partial class Form2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form2));
            uiTextBox1 = new Sunny.UI.UITextBox();
            uiButton5 = new Sunny.UI.UIButton();
            SuspendLayout();
            // 
            // uiTextBox1
            // 
            uiTextBox1.ButtonFillColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ButtonFillHoverColor = Color.FromArgb(163, 163, 163);
            uiTextBox1.ButtonFillPressColor = Color.FromArgb(112, 112, 112);
            uiTextBox1.ButtonRectColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ButtonRectHoverColor = Color.FromArgb(163, 163, 163);
            uiTextBox1.ButtonRectPressColor = Color.FromArgb(112, 112, 112);
            uiTextBox1.ButtonSymbolOffset = new Point(0, 0);
            uiTextBox1.Cursor = Cursors.IBeam;
            uiTextBox1.FillColor2 = Color.FromArgb(248, 248, 248);
            uiTextBox1.Font = new Font("微软雅黑", 12F);
            uiTextBox1.Location = new Point(44, 36);
            uiTextBox1.Margin = new Padding(4, 5, 4, 5);
            uiTextBox1.MinimumSize = new Size(1, 16);
            uiTextBox1.Name = "uiTextBox1";
            uiTextBox1.Padding = new Padding(5);
            uiTextBox1.RectColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ScrollBarColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ShowText = false;
            uiTextBox1.Size = new Size(241, 46);
            uiTextBox1.Style = Sunny.UI.UIStyle.Gray;
            uiTextBox1.TabIndex = 0;
            uiTextBox1.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox1.Watermark = "";
            // 
            // uiButton5
            // 
            uiButton5.Cursor = Cursors.Hand;
            uiButton5.FillColor = Color.FromArgb(140, 140, 140);
            uiButton5.FillColor2 = Color.FromArgb(140, 140, 140);
            uiButton5.FillHoverColor = Color.FromArgb(163, 163, 163);
            uiButton5.FillPressColor = Color.FromArgb(112, 112, 112);
            uiButton5.FillSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton5.Font = new Font("微软雅黑", 11F);
            uiButton5.Location = new Point(100, 95);
            uiButton5.MinimumSize = new Size(1, 1);
            uiButton5.Name = "uiButton5";
            uiButton5.Radius = 25;
            uiButton5.RectColor = Color.FromArgb(140, 140, 140);
            uiButton5.RectHoverColor = Color.FromArgb(163, 163, 163);
            uiButton5.RectPressColor = Color.FromArgb(112, 112, 112);
            uiButton5.RectSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton5.Size = new Size(126, 29);
            uiButton5.Style = Sunny.UI.UIStyle.Gray;
            uiButton5.TabIndex = 39;
            uiButton5.Text = "添加";
            uiButton5.TipsFont = new Font("微软雅黑", 9F);
            uiButton5.Click += uiButton5_Click;
            // 
            // Form2
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(248, 248, 248);
            ClientSize = new Size(322, 140);
            ControlBoxFillHoverColor = Color.FromArgb(163, 163, 163);
            Controls.Add(uiButton5);
            Controls.Add(uiTextBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form2";
            Padding = new Padding(0, 29, 0, 0);
            RectColor = Color.FromArgb(248, 248, 248);
            ShowIcon = false;
            Style = Sunny.UI.UIStyle.Custom;
            Text = "";
            TitleColor = Color.FromArgb(248, 248, 248);
            TitleHeight = 29;
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            Load += Form2_Load;
            ResumeLayout(false);
        }
        #endregion

        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UIButton uiButton5;
    }
}
