using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Setting_Management
{
    partial class Form3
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form3));
            uiRichTextBox1 = new Sunny.UI.UIRichTextBox();
            uiRichTextBox2 = new Sunny.UI.UIRichTextBox();
            uiTextBox1 = new Sunny.UI.UITextBox();
            uiButton6 = new Sunny.UI.UIButton();
            uiButton1 = new Sunny.UI.UIButton();
            uiLedLabel1 = new Sunny.UI.UILedLabel();
            uiLedLabel2 = new Sunny.UI.UILedLabel();
            uiLabel1 = new Sunny.UI.UILabel();
            SuspendLayout();
            // 
            // uiRichTextBox1
            // 
            uiRichTextBox1.BackColor = Color.White;
            uiRichTextBox1.FillColor = Color.White;
            uiRichTextBox1.FillColor2 = Color.FromArgb(248, 248, 248);
            uiRichTextBox1.Font = new Font("微软雅黑", 12F);
            uiRichTextBox1.ImeMode = ImeMode.Off;
            uiRichTextBox1.Location = new Point(38, 106);
            uiRichTextBox1.Margin = new Padding(4, 5, 4, 5);
            uiRichTextBox1.MinimumSize = new Size(1, 1);
            uiRichTextBox1.Name = "uiRichTextBox1";
            uiRichTextBox1.Padding = new Padding(2);
            uiRichTextBox1.ReadOnly = true;
            uiRichTextBox1.RectColor = Color.FromArgb(140, 140, 140);
            uiRichTextBox1.ScrollBarColor = Color.FromArgb(140, 140, 140);
            uiRichTextBox1.ShowText = false;
            uiRichTextBox1.Size = new Size(295, 395);
            uiRichTextBox1.Style = Sunny.UI.UIStyle.Custom;
            uiRichTextBox1.TabIndex = 4;
            uiRichTextBox1.TabStop = false;
            uiRichTextBox1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiRichTextBox2
            // 
            uiRichTextBox2.BackColor = Color.White;
            uiRichTextBox2.FillColor = Color.White;
            uiRichTextBox2.FillColor2 = Color.FromArgb(248, 248, 248);
            uiRichTextBox2.Font = new Font("微软雅黑", 12F);
            uiRichTextBox2.ImeMode = ImeMode.Off;
            uiRichTextBox2.Location = new Point(376, 106);
            uiRichTextBox2.Margin = new Padding(4, 5, 4, 5);
            uiRichTextBox2.MinimumSize = new Size(1, 1);
            uiRichTextBox2.Name = "uiRichTextBox2";
            uiRichTextBox2.Padding = new Padding(2);
            uiRichTextBox2.ReadOnly = true;
            uiRichTextBox2.RectColor = Color.FromArgb(140, 140, 140);
            uiRichTextBox2.ScrollBarColor = Color.FromArgb(140, 140, 140);
            uiRichTextBox2.ShowText = false;
            uiRichTextBox2.Size = new Size(295, 395);
            uiRichTextBox2.Style = Sunny.UI.UIStyle.Custom;
            uiRichTextBox2.TabIndex = 5;
            uiRichTextBox2.TabStop = false;
            uiRichTextBox2.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiTextBox1
            // 
            uiTextBox1.BackColor = Color.White;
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
            uiTextBox1.Location = new Point(36, 553);
            uiTextBox1.Margin = new Padding(4, 5, 4, 5);
            uiTextBox1.MinimumSize = new Size(1, 16);
            uiTextBox1.Multiline = true;
            uiTextBox1.Name = "uiTextBox1";
            uiTextBox1.Padding = new Padding(5);
            uiTextBox1.RectColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ScrollBarColor = Color.FromArgb(140, 140, 140);
            uiTextBox1.ShowText = false;
            uiTextBox1.Size = new Size(509, 95);
            uiTextBox1.Style = Sunny.UI.UIStyle.Custom;
            uiTextBox1.TabIndex = 1;
            uiTextBox1.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox1.Watermark = "";
            // 
            // uiButton6
            // 
            uiButton6.Cursor = Cursors.Hand;
            uiButton6.FillColor = Color.FromArgb(140, 140, 140);
            uiButton6.FillColor2 = Color.FromArgb(140, 140, 140);
            uiButton6.FillHoverColor = Color.FromArgb(163, 163, 163);
            uiButton6.FillPressColor = Color.FromArgb(112, 112, 112);
            uiButton6.FillSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton6.Font = new Font("微软雅黑", 11F);
            uiButton6.Location = new Point(571, 565);
            uiButton6.MinimumSize = new Size(1, 1);
            uiButton6.Name = "uiButton6";
            uiButton6.RectColor = Color.FromArgb(140, 140, 140);
            uiButton6.RectHoverColor = Color.FromArgb(163, 163, 163);
            uiButton6.RectPressColor = Color.FromArgb(112, 112, 112);
            uiButton6.RectSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton6.Size = new Size(98, 33);
            uiButton6.Style = Sunny.UI.UIStyle.Custom;
            uiButton6.TabIndex = 2;
            uiButton6.TabStop = false;
            uiButton6.Text = "发送";
            uiButton6.TipsFont = new Font("微软雅黑", 9F);
            uiButton6.Click += uiButton6_Click;
            // 
            // uiButton1
            // 
            uiButton1.Cursor = Cursors.Hand;
            uiButton1.FillColor = Color.FromArgb(140, 140, 140);
            uiButton1.FillColor2 = Color.FromArgb(140, 140, 140);
            uiButton1.FillHoverColor = Color.FromArgb(163, 163, 163);
            uiButton1.FillPressColor = Color.FromArgb(112, 112, 112);
            uiButton1.FillSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton1.Font = new Font("微软雅黑", 11F);
            uiButton1.Location = new Point(571, 615);
            uiButton1.MinimumSize = new Size(1, 1);
            uiButton1.Name = "uiButton1";
            uiButton1.RectColor = Color.FromArgb(140, 140, 140);
            uiButton1.RectHoverColor = Color.FromArgb(163, 163, 163);
            uiButton1.RectPressColor = Color.FromArgb(112, 112, 112);
            uiButton1.RectSelectedColor = Color.FromArgb(112, 112, 112);
            uiButton1.Size = new Size(98, 33);
            uiButton1.Style = Sunny.UI.UIStyle.Custom;
            uiButton1.TabIndex = 3;
            uiButton1.TabStop = false;
            uiButton1.Text = "清除";
            uiButton1.TipsFont = new Font("微软雅黑", 9F);
            uiButton1.Click += uiButton1_Click;
            // 
            // uiLedLabel1
            // 
            uiLedLabel1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLedLabel1.ForeColor = Color.FromArgb(140, 140, 140);
            uiLedLabel1.Location = new Point(38, 65);
            uiLedLabel1.MinimumSize = new Size(1, 1);
            uiLedLabel1.Name = "uiLedLabel1";
            uiLedLabel1.Size = new Size(46, 35);
            uiLedLabel1.Style = Sunny.UI.UIStyle.Custom;
            uiLedLabel1.TabIndex = 7;
            uiLedLabel1.Text = "TX";
            // 
            // uiLedLabel2
            // 
            uiLedLabel2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLedLabel2.ForeColor = Color.FromArgb(140, 140, 140);
            uiLedLabel2.Location = new Point(376, 65);
            uiLedLabel2.MinimumSize = new Size(1, 1);
            uiLedLabel2.Name = "uiLedLabel2";
            uiLedLabel2.Size = new Size(46, 35);
            uiLedLabel2.Style = Sunny.UI.UIStyle.Custom;
            uiLedLabel2.TabIndex = 8;
            uiLedLabel2.Text = "RX";
            // 
            // uiLabel1
            // 
            uiLabel1.Font = new Font("微软雅黑", 12F);
            uiLabel1.Location = new Point(34, 525);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(131, 23);
            uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            uiLabel1.TabIndex = 9;
            uiLabel1.Text = "请输入指令：";
            uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Form3
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(248, 248, 248);
            ClientSize = new Size(721, 672);
            ControlBoxFillHoverColor = Color.FromArgb(163, 163, 163);
            Controls.Add(uiLabel1);
            Controls.Add(uiLedLabel2);
            Controls.Add(uiLedLabel1);
            Controls.Add(uiButton1);
            Controls.Add(uiButton6);
            Controls.Add(uiTextBox1);
            Controls.Add(uiRichTextBox2);
            Controls.Add(uiRichTextBox1);
            Font = new Font("微软雅黑", 12F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(960, 150);
            Name = "Form3";
            Padding = new Padding(0, 40, 0, 0);
            RectColor = Color.FromArgb(140, 140, 140);
            StartPosition = FormStartPosition.Manual;
            Style = Sunny.UI.UIStyle.Custom;
            Text = "监控";
            TitleColor = Color.FromArgb(48, 48, 48);
            TitleFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TitleHeight = 40;
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            Load += Form3_Load;
            ResumeLayout(false);
        }
        #endregion
        private Sunny.UI.UIRichTextBox uiRichTextBox1;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UIButton uiButton6;
        private Sunny.UI.UIButton uiButton1;
        public Sunny.UI.UIRichTextBox uiRichTextBox2;
        private Sunny.UI.UILedLabel uiLedLabel1;
        private Sunny.UI.UILedLabel uiLedLabel2;
        private Sunny.UI.UILabel uiLabel1;
    }
}
