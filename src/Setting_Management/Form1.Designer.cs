using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
namespace Setting_Management
{
    public partial class Form1 : UIForm
    {

        /// <summary>
        /// Switching tabs also runs uiComboBox1_DropDown; timer3 and timer4 tick every second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiButton24 = new Sunny.UI.UIButton();
            this.uiSymbolLabel1 = new Sunny.UI.UISymbolLabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiButton23 = new Sunny.UI.UIButton();
            this.uiButton22 = new Sunny.UI.UIButton();
            this.uiProcessBar2 = new Sunny.UI.UIProcessBar();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiComboBox1 = new Sunny.UI.UIComboBox();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiButton5 = new Sunny.UI.UIButton();
            this.uiComboBox11 = new Sunny.UI.UIComboBox();
            this.uiComboBox10 = new Sunny.UI.UIComboBox();
            this.uiComboBox12 = new Sunny.UI.UIComboBox();
            this.uiButton6 = new Sunny.UI.UIButton();
            this.uiButton13 = new Sunny.UI.UIButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiRoundProcess1 = new Sunny.UI.UIRoundProcess();
            this.uiButton7 = new Sunny.UI.UIButton();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiCheckBox2 = new Sunny.UI.UICheckBox();
            this.uiComboBox9 = new Sunny.UI.UIComboBox();
            this.uiComboBox3 = new Sunny.UI.UIComboBox();
            this.uiCheckBox1 = new Sunny.UI.UICheckBox();
            this.uiButton8 = new Sunny.UI.UIButton();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiComboBox2 = new Sunny.UI.UIComboBox();
            this.uiButton12 = new Sunny.UI.UIButton();
            this.uiButton9 = new Sunny.UI.UIButton();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiComboBox5 = new Sunny.UI.UIComboBox();
            this.uiComboBox8 = new Sunny.UI.UIComboBox();
            this.uiButton11 = new Sunny.UI.UIButton();
            this.uiListBox2 = new Sunny.UI.UIListBox();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.uiMarkLabel3 = new Sunny.UI.UIMarkLabel();
            this.uiButton10 = new Sunny.UI.UIButton();
            this.uiComboBox7 = new Sunny.UI.UIComboBox();
            this.uiComboBox4 = new Sunny.UI.UIComboBox();
            this.uiMarkLabel2 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel1 = new Sunny.UI.UIMarkLabel();
            this.uiComboBox6 = new Sunny.UI.UIComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiSymbolLabel2 = new Sunny.UI.UISymbolLabel();
            this.uiButton25 = new Sunny.UI.UIButton();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiProcessBar1 = new Sunny.UI.UIProcessBar();
            this.uiButton20 = new Sunny.UI.UIButton();
            this.uiButton19 = new Sunny.UI.UIButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton21 = new Sunny.UI.UIButton();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiMarkLabel6 = new Sunny.UI.UIMarkLabel();
            this.uiComboBox21 = new Sunny.UI.UIComboBox();
            this.uiRoundProcess2 = new Sunny.UI.UIRoundProcess();
            this.uiButton18 = new Sunny.UI.UIButton();
            this.uiComboBox20 = new Sunny.UI.UIComboBox();
            this.uiComboBox22 = new Sunny.UI.UIComboBox();
            this.uiComboBox19 = new Sunny.UI.UIComboBox();
            this.uiButton17 = new Sunny.UI.UIButton();
            this.uiComboBox23 = new Sunny.UI.UIComboBox();
            this.uiButton16 = new Sunny.UI.UIButton();
            this.uiComboBox24 = new Sunny.UI.UIComboBox();
            this.uiComboBox18 = new Sunny.UI.UIComboBox();
            this.uiSwitch3 = new Sunny.UI.UISwitch();
            this.uiButton15 = new Sunny.UI.UIButton();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiButton14 = new Sunny.UI.UIButton();
            this.uiComboBox17 = new Sunny.UI.UIComboBox();
            this.uiComboBox13 = new Sunny.UI.UIComboBox();
            this.uiMarkLabel5 = new Sunny.UI.UIMarkLabel();
            this.uiComboBox16 = new Sunny.UI.UIComboBox();
            this.uiCheckBox3 = new Sunny.UI.UICheckBox();
            this.uiMarkLabel4 = new Sunny.UI.UIMarkLabel();
            this.uiCheckBox4 = new Sunny.UI.UICheckBox();
            this.uiComboBox15 = new Sunny.UI.UIComboBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.uiTabControl1.FillColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiTabControl1, "uiTabControl1");
            this.uiTabControl1.MainPage = "";
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uiTabControl1.Style = Sunny.UI.UIStyle.Custom;
            this.uiTabControl1.TabSelectedForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiTabControl1.TabSelectedHighColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiTabControl1.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControl1.SelectedIndexChanged += new System.EventHandler(this.uiComboBox1_DropDown);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.tabPage1.Controls.Add(this.uiSymbolButton1);
            this.tabPage1.Controls.Add(this.uiPanel1);
            this.tabPage1.Controls.Add(this.uiComboBox1);
            this.tabPage1.Controls.Add(this.uiButton1);
            this.tabPage1.Controls.Add(this.uiButton5);
            this.tabPage1.Controls.Add(this.uiComboBox11);
            this.tabPage1.Controls.Add(this.uiComboBox10);
            this.tabPage1.Controls.Add(this.uiComboBox12);
            this.tabPage1.Controls.Add(this.uiButton6);
            this.tabPage1.Controls.Add(this.uiButton13);
            this.tabPage1.Controls.Add(this.uiLabel1);
            this.tabPage1.Controls.Add(this.uiRoundProcess1);
            this.tabPage1.Controls.Add(this.uiButton7);
            this.tabPage1.Controls.Add(this.uiLabel4);
            this.tabPage1.Controls.Add(this.uiCheckBox2);
            this.tabPage1.Controls.Add(this.uiComboBox9);
            this.tabPage1.Controls.Add(this.uiComboBox3);
            this.tabPage1.Controls.Add(this.uiCheckBox1);
            this.tabPage1.Controls.Add(this.uiButton8);
            this.tabPage1.Controls.Add(this.uiLabel6);
            this.tabPage1.Controls.Add(this.uiComboBox2);
            this.tabPage1.Controls.Add(this.uiButton12);
            this.tabPage1.Controls.Add(this.uiButton9);
            this.tabPage1.Controls.Add(this.uiLabel5);
            this.tabPage1.Controls.Add(this.uiComboBox5);
            this.tabPage1.Controls.Add(this.uiComboBox8);
            this.tabPage1.Controls.Add(this.uiButton11);
            this.tabPage1.Controls.Add(this.uiListBox2);
            this.tabPage1.Controls.Add(this.uiSwitch1);
            this.tabPage1.Controls.Add(this.uiMarkLabel3);
            this.tabPage1.Controls.Add(this.uiButton10);
            this.tabPage1.Controls.Add(this.uiComboBox7);
            this.tabPage1.Controls.Add(this.uiComboBox4);
            this.tabPage1.Controls.Add(this.uiMarkLabel2);
            this.tabPage1.Controls.Add(this.uiMarkLabel1);
            this.tabPage1.Controls.Add(this.uiComboBox6);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton1.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton1.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiSymbolButton1.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton1.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiSymbolButton1, "uiSymbolButton1");
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Radius = 1;
            this.uiSymbolButton1.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton1.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiSymbolButton1.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton1.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton1.Symbol = 361587;
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.White;
            this.uiPanel1.Controls.Add(this.uiButton24);
            this.uiPanel1.Controls.Add(this.uiSymbolLabel1);
            this.uiPanel1.Controls.Add(this.uiLabel13);
            this.uiPanel1.Controls.Add(this.uiLabel11);
            this.uiPanel1.Controls.Add(this.uiButton23);
            this.uiPanel1.Controls.Add(this.uiButton22);
            this.uiPanel1.Controls.Add(this.uiProcessBar2);
            this.uiPanel1.Controls.Add(this.uiLabel12);
            this.uiPanel1.Controls.Add(this.uiLabel15);
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiPanel1.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiPanel1, "uiPanel1");
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiButton24
            // 
            this.uiButton24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton24.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton24.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton24.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton24.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton24.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton24, "uiButton24");
            this.uiButton24.Name = "uiButton24";
            this.uiButton24.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton24.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton24.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton24.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton24.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton24.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton24.Click += new System.EventHandler(this.uiButton24_Click);
            // 
            // uiSymbolLabel1
            // 
            this.uiSymbolLabel1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiSymbolLabel1, "uiSymbolLabel1");
            this.uiSymbolLabel1.Name = "uiSymbolLabel1";
            this.uiSymbolLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolLabel1.Symbol = 61453;
            this.uiSymbolLabel1.Click += new System.EventHandler(this.uiSymbolLabel1_Click);
            // 
            // uiLabel13
            // 
            this.uiLabel13.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiLabel13, "uiLabel13");
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel11
            // 
            this.uiLabel11.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiLabel11, "uiLabel11");
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiButton23
            // 
            this.uiButton23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton23.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton23.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton23.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton23.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton23.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton23, "uiButton23");
            this.uiButton23.Name = "uiButton23";
            this.uiButton23.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton23.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton23.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton23.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton23.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton23.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton23.Click += new System.EventHandler(this.uiButton23_Click);
            // 
            // uiButton22
            // 
            this.uiButton22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton22.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton22.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton22.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton22.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton22.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton22, "uiButton22");
            this.uiButton22.Name = "uiButton22";
            this.uiButton22.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton22.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton22.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton22.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton22.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton22.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton22.Click += new System.EventHandler(this.uiButton22_Click);
            // 
            // uiProcessBar2
            // 
            this.uiProcessBar2.FillColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiProcessBar2, "uiProcessBar2");
            this.uiProcessBar2.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiProcessBar2.Name = "uiProcessBar2";
            this.uiProcessBar2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiProcessBar2.Style = Sunny.UI.UIStyle.Gray;
            this.uiProcessBar2.ValueChanged += new Sunny.UI.UIProcessBar.OnValueChanged(this.uiProcessBar2_ValueChanged);
            // 
            // uiLabel12
            // 
            this.uiLabel12.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiLabel12, "uiLabel12");
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel12.Click += new System.EventHandler(this.uiLabel12_Click);
            // 
            // uiLabel15
            // 
            this.uiLabel15.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiLabel15, "uiLabel15");
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox1
            // 
            this.uiComboBox1.DataSource = null;
            this.uiComboBox1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox1.FillColor = System.Drawing.Color.White;
            this.uiComboBox1.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox1, "uiComboBox1");
            this.uiComboBox1.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox1.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox1.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox1.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox1.Watermark = "";
            this.uiComboBox1.DropDown += new System.EventHandler(this.uiComboBox1_DropDown);
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton1.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton1.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton1.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton1, "uiButton1");
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton1.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton1.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // uiButton5
            // 
            this.uiButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton5.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton5.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton5.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton5.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton5.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton5, "uiButton5");
            this.uiButton5.Name = "uiButton5";
            this.uiButton5.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton5.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton5.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton5.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton5.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton5.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton5.Click += new System.EventHandler(this.uiButton5_Click);
            // 
            // uiComboBox11
            // 
            this.uiComboBox11.DataSource = null;
            this.uiComboBox11.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox11.FillColor = System.Drawing.Color.White;
            this.uiComboBox11.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox11, "uiComboBox11");
            this.uiComboBox11.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox11.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox11.Items.AddRange(new object[] {
            resources.GetString("uiComboBox11.Items"),
            resources.GetString("uiComboBox11.Items1"),
            resources.GetString("uiComboBox11.Items2"),
            resources.GetString("uiComboBox11.Items3"),
            resources.GetString("uiComboBox11.Items4"),
            resources.GetString("uiComboBox11.Items5"),
            resources.GetString("uiComboBox11.Items6"),
            resources.GetString("uiComboBox11.Items7"),
            resources.GetString("uiComboBox11.Items8"),
            resources.GetString("uiComboBox11.Items9"),
            resources.GetString("uiComboBox11.Items10"),
            resources.GetString("uiComboBox11.Items11"),
            resources.GetString("uiComboBox11.Items12"),
            resources.GetString("uiComboBox11.Items13"),
            resources.GetString("uiComboBox11.Items14"),
            resources.GetString("uiComboBox11.Items15"),
            resources.GetString("uiComboBox11.Items16"),
            resources.GetString("uiComboBox11.Items17"),
            resources.GetString("uiComboBox11.Items18"),
            resources.GetString("uiComboBox11.Items19"),
            resources.GetString("uiComboBox11.Items20"),
            resources.GetString("uiComboBox11.Items21"),
            resources.GetString("uiComboBox11.Items22"),
            resources.GetString("uiComboBox11.Items23"),
            resources.GetString("uiComboBox11.Items24"),
            resources.GetString("uiComboBox11.Items25"),
            resources.GetString("uiComboBox11.Items26"),
            resources.GetString("uiComboBox11.Items27"),
            resources.GetString("uiComboBox11.Items28"),
            resources.GetString("uiComboBox11.Items29"),
            resources.GetString("uiComboBox11.Items30"),
            resources.GetString("uiComboBox11.Items31"),
            resources.GetString("uiComboBox11.Items32"),
            resources.GetString("uiComboBox11.Items33"),
            resources.GetString("uiComboBox11.Items34"),
            resources.GetString("uiComboBox11.Items35"),
            resources.GetString("uiComboBox11.Items36"),
            resources.GetString("uiComboBox11.Items37"),
            resources.GetString("uiComboBox11.Items38"),
            resources.GetString("uiComboBox11.Items39"),
            resources.GetString("uiComboBox11.Items40"),
            resources.GetString("uiComboBox11.Items41"),
            resources.GetString("uiComboBox11.Items42"),
            resources.GetString("uiComboBox11.Items43"),
            resources.GetString("uiComboBox11.Items44"),
            resources.GetString("uiComboBox11.Items45"),
            resources.GetString("uiComboBox11.Items46"),
            resources.GetString("uiComboBox11.Items47")});
            this.uiComboBox11.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox11.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox11.Name = "uiComboBox11";
            this.uiComboBox11.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox11.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox11.Watermark = "";
            // 
            // uiComboBox10
            // 
            this.uiComboBox10.DataSource = null;
            this.uiComboBox10.FillColor = System.Drawing.Color.White;
            this.uiComboBox10.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox10, "uiComboBox10");
            this.uiComboBox10.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox10.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox10.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox10.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox10.Name = "uiComboBox10";
            this.uiComboBox10.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox10.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox10.Watermark = "";
            // 
            // uiComboBox12
            // 
            this.uiComboBox12.DataSource = null;
            this.uiComboBox12.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox12.FillColor = System.Drawing.Color.White;
            this.uiComboBox12.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox12, "uiComboBox12");
            this.uiComboBox12.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox12.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox12.Items.AddRange(new object[] {
            resources.GetString("uiComboBox12.Items"),
            resources.GetString("uiComboBox12.Items1"),
            resources.GetString("uiComboBox12.Items2")});
            this.uiComboBox12.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox12.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox12.Name = "uiComboBox12";
            this.uiComboBox12.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox12.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox12.Watermark = "";
            // 
            // uiButton6
            // 
            this.uiButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton6.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton6.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton6.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton6.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton6.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton6, "uiButton6");
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton6.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton6.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton6.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton6.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton6.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton6.Click += new System.EventHandler(this.uiButton6_Click);
            // 
            // uiButton13
            // 
            this.uiButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton13.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton13.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton13.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton13.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton13.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton13, "uiButton13");
            this.uiButton13.Name = "uiButton13";
            this.uiButton13.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton13.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton13.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton13.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton13.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton13.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton13.Click += new System.EventHandler(this.uiButton13_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiRoundProcess1
            // 
            this.uiRoundProcess1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            resources.ApplyResources(this.uiRoundProcess1, "uiRoundProcess1");
            this.uiRoundProcess1.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiRoundProcess1.ForeColor2 = System.Drawing.Color.Black;
            this.uiRoundProcess1.Inner = 14;
            this.uiRoundProcess1.Name = "uiRoundProcess1";
            this.uiRoundProcess1.Outer = 20;
            this.uiRoundProcess1.ProcessBackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.uiRoundProcess1.ProcessColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiRoundProcess1.Radius = 25;
            this.uiRoundProcess1.Style = Sunny.UI.UIStyle.Custom;
            this.uiRoundProcess1.TouchPressClick = true;
            // 
            // uiButton7
            // 
            this.uiButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton7.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton7.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton7.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton7.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton7.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton7, "uiButton7");
            this.uiButton7.Name = "uiButton7";
            this.uiButton7.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton7.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton7.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton7.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton7.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton7.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton7.Click += new System.EventHandler(this.uiButton7_Click);
            // 
            // uiLabel4
            // 
            resources.ApplyResources(this.uiLabel4, "uiLabel4");
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.CheckBoxColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uiCheckBox2, "uiCheckBox2");
            this.uiCheckBox2.ImageSize = 18;
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Radius = 2;
            this.uiCheckBox2.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox9
            // 
            this.uiComboBox9.DataSource = null;
            this.uiComboBox9.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox9.FillColor = System.Drawing.Color.White;
            this.uiComboBox9.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox9, "uiComboBox9");
            this.uiComboBox9.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox9.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox9.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox9.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox9.Name = "uiComboBox9";
            this.uiComboBox9.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox9.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox9.Watermark = "";
            // 
            // uiComboBox3
            // 
            this.uiComboBox3.DataSource = null;
            this.uiComboBox3.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox3.FillColor = System.Drawing.Color.White;
            this.uiComboBox3.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox3, "uiComboBox3");
            this.uiComboBox3.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox3.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox3.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox3.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox3.Name = "uiComboBox3";
            this.uiComboBox3.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox3.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox3.Watermark = "";
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.CheckBoxColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uiCheckBox1, "uiCheckBox1");
            this.uiCheckBox1.ImageSize = 18;
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Radius = 2;
            this.uiCheckBox1.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiButton8
            // 
            this.uiButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton8.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton8.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton8.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton8.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton8.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton8, "uiButton8");
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton8.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton8.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton8.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton8.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton8.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton8.Click += new System.EventHandler(this.uiButton8_Click);
            // 
            // uiLabel6
            // 
            resources.ApplyResources(this.uiLabel6, "uiLabel6");
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox2
            // 
            this.uiComboBox2.DataSource = null;
            this.uiComboBox2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox2.FillColor = System.Drawing.Color.White;
            this.uiComboBox2.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox2, "uiComboBox2");
            this.uiComboBox2.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox2.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox2.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox2.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox2.Name = "uiComboBox2";
            this.uiComboBox2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox2.Watermark = "";
            // 
            // uiButton12
            // 
            this.uiButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton12.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton12.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton12.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton12.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton12.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton12, "uiButton12");
            this.uiButton12.Name = "uiButton12";
            this.uiButton12.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton12.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton12.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton12.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton12.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton12.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton12.Click += new System.EventHandler(this.uiButton12_Click);
            // 
            // uiButton9
            // 
            this.uiButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton9.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton9.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton9.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton9.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton9.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton9, "uiButton9");
            this.uiButton9.Name = "uiButton9";
            this.uiButton9.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton9.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton9.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton9.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton9.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton9.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton9.Click += new System.EventHandler(this.uiButton9_Click);
            // 
            // uiLabel5
            // 
            resources.ApplyResources(this.uiLabel5, "uiLabel5");
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox5
            // 
            this.uiComboBox5.DataSource = null;
            this.uiComboBox5.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox5.FillColor = System.Drawing.Color.White;
            this.uiComboBox5.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox5, "uiComboBox5");
            this.uiComboBox5.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox5.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox5.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox5.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox5.Name = "uiComboBox5";
            this.uiComboBox5.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox5.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox5.Watermark = "";
            // 
            // uiComboBox8
            // 
            this.uiComboBox8.DataSource = null;
            this.uiComboBox8.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox8.FillColor = System.Drawing.Color.White;
            this.uiComboBox8.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox8, "uiComboBox8");
            this.uiComboBox8.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox8.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox8.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox8.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox8.Name = "uiComboBox8";
            this.uiComboBox8.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox8.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox8.Watermark = "";
            // 
            // uiButton11
            // 
            this.uiButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton11.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton11.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton11.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton11.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton11.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton11, "uiButton11");
            this.uiButton11.Name = "uiButton11";
            this.uiButton11.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton11.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton11.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton11.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton11.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton11.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton11.Click += new System.EventHandler(this.uiButton11_Click);
            // 
            // uiListBox2
            // 
            this.uiListBox2.FillColor = System.Drawing.Color.White;
            this.uiListBox2.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiListBox2, "uiListBox2");
            this.uiListBox2.HoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiListBox2.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiListBox2.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiListBox2.Name = "uiListBox2";
            this.uiListBox2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiListBox2.ScrollBarBackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiListBox2.ScrollBarColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiListBox2.ShowText = false;
            this.uiListBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiListBox2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.ActiveColor = System.Drawing.Color.FromArgb(141, 158, 89);
            this.uiSwitch1.DisabledColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.uiSwitch1, "uiSwitch1");
            this.uiSwitch1.InActiveColor = System.Drawing.Color.FromArgb(237, 60, 20);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSwitch1.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch1_ValueChanged);
            // 
            // uiMarkLabel3
            // 
            resources.ApplyResources(this.uiMarkLabel3, "uiMarkLabel3");
            this.uiMarkLabel3.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel3.Name = "uiMarkLabel3";
            this.uiMarkLabel3.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiButton10
            // 
            this.uiButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton10.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton10.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton10.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton10.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton10.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton10, "uiButton10");
            this.uiButton10.Name = "uiButton10";
            this.uiButton10.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton10.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton10.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton10.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton10.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton10.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton10.Click += new System.EventHandler(this.uiButton10_Click);
            // 
            // uiComboBox7
            // 
            this.uiComboBox7.DataSource = null;
            this.uiComboBox7.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox7.FillColor = System.Drawing.Color.White;
            this.uiComboBox7.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox7, "uiComboBox7");
            this.uiComboBox7.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox7.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox7.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox7.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox7.Name = "uiComboBox7";
            this.uiComboBox7.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox7.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox7.Watermark = "";
            // 
            // uiComboBox4
            // 
            this.uiComboBox4.DataSource = null;
            this.uiComboBox4.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox4.FillColor = System.Drawing.Color.White;
            this.uiComboBox4.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox4, "uiComboBox4");
            this.uiComboBox4.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox4.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox4.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox4.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox4.Name = "uiComboBox4";
            this.uiComboBox4.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox4.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox4.Watermark = "";
            // 
            // uiMarkLabel2
            // 
            resources.ApplyResources(this.uiMarkLabel2, "uiMarkLabel2");
            this.uiMarkLabel2.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel2.Name = "uiMarkLabel2";
            this.uiMarkLabel2.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiMarkLabel1
            // 
            resources.ApplyResources(this.uiMarkLabel1, "uiMarkLabel1");
            this.uiMarkLabel1.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel1.Name = "uiMarkLabel1";
            this.uiMarkLabel1.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox6
            // 
            this.uiComboBox6.DataSource = null;
            this.uiComboBox6.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox6.FillColor = System.Drawing.Color.White;
            this.uiComboBox6.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox6, "uiComboBox6");
            this.uiComboBox6.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox6.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox6.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox6.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox6.Name = "uiComboBox6";
            this.uiComboBox6.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox6.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox6.Watermark = "";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.tabPage2.Controls.Add(this.uiPanel2);
            this.tabPage2.Controls.Add(this.uiSymbolButton2);
            this.tabPage2.Controls.Add(this.uiButton3);
            this.tabPage2.Controls.Add(this.uiButton21);
            this.tabPage2.Controls.Add(this.uiLabel9);
            this.tabPage2.Controls.Add(this.uiLabel8);
            this.tabPage2.Controls.Add(this.uiMarkLabel6);
            this.tabPage2.Controls.Add(this.uiComboBox21);
            this.tabPage2.Controls.Add(this.uiRoundProcess2);
            this.tabPage2.Controls.Add(this.uiButton18);
            this.tabPage2.Controls.Add(this.uiComboBox20);
            this.tabPage2.Controls.Add(this.uiComboBox22);
            this.tabPage2.Controls.Add(this.uiComboBox19);
            this.tabPage2.Controls.Add(this.uiButton17);
            this.tabPage2.Controls.Add(this.uiComboBox23);
            this.tabPage2.Controls.Add(this.uiButton16);
            this.tabPage2.Controls.Add(this.uiComboBox24);
            this.tabPage2.Controls.Add(this.uiComboBox18);
            this.tabPage2.Controls.Add(this.uiSwitch3);
            this.tabPage2.Controls.Add(this.uiButton15);
            this.tabPage2.Controls.Add(this.uiLabel7);
            this.tabPage2.Controls.Add(this.uiButton14);
            this.tabPage2.Controls.Add(this.uiComboBox17);
            this.tabPage2.Controls.Add(this.uiComboBox13);
            this.tabPage2.Controls.Add(this.uiMarkLabel5);
            this.tabPage2.Controls.Add(this.uiComboBox16);
            this.tabPage2.Controls.Add(this.uiCheckBox3);
            this.tabPage2.Controls.Add(this.uiMarkLabel4);
            this.tabPage2.Controls.Add(this.uiCheckBox4);
            this.tabPage2.Controls.Add(this.uiComboBox15);
            this.tabPage2.Controls.Add(this.uiLabel2);
            this.tabPage2.Controls.Add(this.uiLabel3);
            this.tabPage2.Controls.Add(this.uiButton4);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // uiPanel2
            // 
            this.uiPanel2.BackColor = System.Drawing.Color.White;
            this.uiPanel2.Controls.Add(this.uiSymbolLabel2);
            this.uiPanel2.Controls.Add(this.uiButton25);
            this.uiPanel2.Controls.Add(this.uiLabel16);
            this.uiPanel2.Controls.Add(this.uiLabel14);
            this.uiPanel2.Controls.Add(this.uiLabel10);
            this.uiPanel2.Controls.Add(this.uiProcessBar1);
            this.uiPanel2.Controls.Add(this.uiButton20);
            this.uiPanel2.Controls.Add(this.uiButton19);
            this.uiPanel2.FillColor = System.Drawing.Color.White;
            this.uiPanel2.FillColor2 = System.Drawing.Color.White;
            resources.ApplyResources(this.uiPanel2, "uiPanel2");
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiSymbolLabel2
            // 
            this.uiSymbolLabel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uiSymbolLabel2, "uiSymbolLabel2");
            this.uiSymbolLabel2.Name = "uiSymbolLabel2";
            this.uiSymbolLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolLabel2.Symbol = 61453;
            this.uiSymbolLabel2.Click += new System.EventHandler(this.uiSymbolLabel2_Click);
            // 
            // uiButton25
            // 
            this.uiButton25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton25.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton25.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton25.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton25.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton25.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton25, "uiButton25");
            this.uiButton25.Name = "uiButton25";
            this.uiButton25.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton25.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton25.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton25.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton25.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton25.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton25.Click += new System.EventHandler(this.uiButton25_Click);
            // 
            // uiLabel16
            // 
            resources.ApplyResources(this.uiLabel16, "uiLabel16");
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel14
            // 
            resources.ApplyResources(this.uiLabel14, "uiLabel14");
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel10
            // 
            resources.ApplyResources(this.uiLabel10, "uiLabel10");
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiProcessBar1
            // 
            this.uiProcessBar1.FillColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiProcessBar1, "uiProcessBar1");
            this.uiProcessBar1.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiProcessBar1.Name = "uiProcessBar1";
            this.uiProcessBar1.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiProcessBar1.Style = Sunny.UI.UIStyle.Gray;
            // 
            // uiButton20
            // 
            this.uiButton20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton20.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton20.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton20.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton20.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton20.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton20, "uiButton20");
            this.uiButton20.Name = "uiButton20";
            this.uiButton20.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton20.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton20.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton20.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton20.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton20.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton20.Click += new System.EventHandler(this.uiButton20_Click);
            // 
            // uiButton19
            // 
            this.uiButton19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton19.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton19.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton19.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton19.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton19.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton19, "uiButton19");
            this.uiButton19.Name = "uiButton19";
            this.uiButton19.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton19.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton19.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton19.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton19.Style = Sunny.UI.UIStyle.Gray;
            this.uiButton19.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton19.Click += new System.EventHandler(this.uiButton19_Click_1);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton2.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton2.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiSymbolButton2.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton2.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiSymbolButton2, "uiSymbolButton2");
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Radius = 1;
            this.uiSymbolButton2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiSymbolButton2.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiSymbolButton2.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton2.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiSymbolButton2.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton2.Symbol = 361587;
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton3.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton3.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton3.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton3.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton3.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton3, "uiButton3");
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton3.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton3.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton3.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton3.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton3.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton3.Click += new System.EventHandler(this.uiButton3_Click);
            // 
            // uiButton21
            // 
            this.uiButton21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton21.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton21.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton21.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton21.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton21.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton21, "uiButton21");
            this.uiButton21.Name = "uiButton21";
            this.uiButton21.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton21.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton21.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton21.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton21.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton21.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton21.Click += new System.EventHandler(this.uiButton21_Click);
            // 
            // uiLabel9
            // 
            this.uiLabel9.BackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            resources.ApplyResources(this.uiLabel9, "uiLabel9");
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel8
            // 
            resources.ApplyResources(this.uiLabel8, "uiLabel8");
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiMarkLabel6
            // 
            resources.ApplyResources(this.uiMarkLabel6, "uiMarkLabel6");
            this.uiMarkLabel6.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel6.Name = "uiMarkLabel6";
            this.uiMarkLabel6.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox21
            // 
            this.uiComboBox21.DataSource = null;
            this.uiComboBox21.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox21.FillColor = System.Drawing.Color.White;
            this.uiComboBox21.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox21, "uiComboBox21");
            this.uiComboBox21.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox21.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox21.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox21.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox21.Name = "uiComboBox21";
            this.uiComboBox21.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox21.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox21.Watermark = "";
            this.uiComboBox21.DropDown += new System.EventHandler(this.uiComboBox21_DropDown);
            // 
            // uiRoundProcess2
            // 
            this.uiRoundProcess2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            resources.ApplyResources(this.uiRoundProcess2, "uiRoundProcess2");
            this.uiRoundProcess2.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiRoundProcess2.ForeColor2 = System.Drawing.Color.Black;
            this.uiRoundProcess2.Inner = 14;
            this.uiRoundProcess2.Name = "uiRoundProcess2";
            this.uiRoundProcess2.Outer = 20;
            this.uiRoundProcess2.ProcessBackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.uiRoundProcess2.ProcessColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiRoundProcess2.Radius = 25;
            this.uiRoundProcess2.Style = Sunny.UI.UIStyle.Custom;
            this.uiRoundProcess2.TouchPressClick = true;
            // 
            // uiButton18
            // 
            this.uiButton18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton18.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton18.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton18.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton18.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton18.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton18, "uiButton18");
            this.uiButton18.Name = "uiButton18";
            this.uiButton18.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton18.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton18.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton18.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton18.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton18.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton18.Click += new System.EventHandler(this.uiButton18_Click);
            // 
            // uiComboBox20
            // 
            this.uiComboBox20.DataSource = null;
            this.uiComboBox20.FillColor = System.Drawing.Color.White;
            this.uiComboBox20.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox20, "uiComboBox20");
            this.uiComboBox20.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox20.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox20.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox20.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox20.Name = "uiComboBox20";
            this.uiComboBox20.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox20.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox20.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox20.Watermark = "";
            // 
            // uiComboBox22
            // 
            this.uiComboBox22.DataSource = null;
            this.uiComboBox22.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox22.FillColor = System.Drawing.Color.White;
            this.uiComboBox22.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox22, "uiComboBox22");
            this.uiComboBox22.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox22.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox22.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox22.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox22.Name = "uiComboBox22";
            this.uiComboBox22.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox22.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox22.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox22.Watermark = "";
            // 
            // uiComboBox19
            // 
            this.uiComboBox19.DataSource = null;
            this.uiComboBox19.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox19.FillColor = System.Drawing.Color.White;
            this.uiComboBox19.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox19, "uiComboBox19");
            this.uiComboBox19.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox19.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox19.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox19.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox19.Name = "uiComboBox19";
            this.uiComboBox19.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox19.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox19.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox19.Watermark = "";
            // 
            // uiButton17
            // 
            this.uiButton17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton17.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton17.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton17.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton17.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton17.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton17, "uiButton17");
            this.uiButton17.Name = "uiButton17";
            this.uiButton17.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton17.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton17.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton17.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton17.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton17.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton17.Click += new System.EventHandler(this.uiButton17_Click);
            // 
            // uiComboBox23
            // 
            this.uiComboBox23.DataSource = null;
            this.uiComboBox23.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox23.FillColor = System.Drawing.Color.White;
            this.uiComboBox23.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox23, "uiComboBox23");
            this.uiComboBox23.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox23.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox23.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox23.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox23.Name = "uiComboBox23";
            this.uiComboBox23.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox23.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox23.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox23.Watermark = "";
            // 
            // uiButton16
            // 
            this.uiButton16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton16.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton16.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton16.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton16.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton16.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton16, "uiButton16");
            this.uiButton16.Name = "uiButton16";
            this.uiButton16.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton16.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton16.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton16.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton16.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton16.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton16.Click += new System.EventHandler(this.uiButton16_Click);
            // 
            // uiComboBox24
            // 
            this.uiComboBox24.DataSource = null;
            this.uiComboBox24.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox24.FillColor = System.Drawing.Color.White;
            this.uiComboBox24.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox24, "uiComboBox24");
            this.uiComboBox24.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox24.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox24.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox24.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox24.Name = "uiComboBox24";
            this.uiComboBox24.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox24.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox24.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox24.Watermark = "";
            // 
            // uiComboBox18
            // 
            this.uiComboBox18.DataSource = null;
            this.uiComboBox18.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox18.FillColor = System.Drawing.Color.White;
            this.uiComboBox18.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox18, "uiComboBox18");
            this.uiComboBox18.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox18.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox18.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox18.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox18.Name = "uiComboBox18";
            this.uiComboBox18.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox18.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox18.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox18.Watermark = "";
            // 
            // uiSwitch3
            // 
            this.uiSwitch3.ActiveColor = System.Drawing.Color.FromArgb(141, 158, 89);
            this.uiSwitch3.DisabledColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.uiSwitch3, "uiSwitch3");
            this.uiSwitch3.InActiveColor = System.Drawing.Color.FromArgb(237, 60, 20);
            this.uiSwitch3.Name = "uiSwitch3";
            this.uiSwitch3.Style = Sunny.UI.UIStyle.Custom;
            this.uiSwitch3.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch3_ValueChanged_1);
            // 
            // uiButton15
            // 
            this.uiButton15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton15.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton15.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton15.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton15.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton15.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton15, "uiButton15");
            this.uiButton15.Name = "uiButton15";
            this.uiButton15.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton15.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton15.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton15.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton15.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton15.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton15.Click += new System.EventHandler(this.uiButton15_Click);
            // 
            // uiLabel7
            // 
            this.uiLabel7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uiLabel7, "uiLabel7");
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiButton14
            // 
            this.uiButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton14.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton14.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton14.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton14.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton14.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton14, "uiButton14");
            this.uiButton14.Name = "uiButton14";
            this.uiButton14.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton14.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton14.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton14.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton14.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton14.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton14.Click += new System.EventHandler(this.uiButton14_Click);
            // 
            // uiComboBox17
            // 
            this.uiComboBox17.DataSource = null;
            this.uiComboBox17.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox17.FillColor = System.Drawing.Color.White;
            this.uiComboBox17.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox17, "uiComboBox17");
            this.uiComboBox17.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox17.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox17.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox17.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox17.Name = "uiComboBox17";
            this.uiComboBox17.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox17.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox17.Watermark = "";
            // 
            // uiComboBox13
            // 
            this.uiComboBox13.DataSource = null;
            this.uiComboBox13.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox13.FillColor = System.Drawing.Color.White;
            this.uiComboBox13.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox13, "uiComboBox13");
            this.uiComboBox13.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox13.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox13.Items.AddRange(new object[] {
            resources.GetString("uiComboBox13.Items"),
            resources.GetString("uiComboBox13.Items1"),
            resources.GetString("uiComboBox13.Items2"),
            resources.GetString("uiComboBox13.Items3"),
            resources.GetString("uiComboBox13.Items4"),
            resources.GetString("uiComboBox13.Items5"),
            resources.GetString("uiComboBox13.Items6"),
            resources.GetString("uiComboBox13.Items7"),
            resources.GetString("uiComboBox13.Items8"),
            resources.GetString("uiComboBox13.Items9"),
            resources.GetString("uiComboBox13.Items10"),
            resources.GetString("uiComboBox13.Items11"),
            resources.GetString("uiComboBox13.Items12"),
            resources.GetString("uiComboBox13.Items13"),
            resources.GetString("uiComboBox13.Items14"),
            resources.GetString("uiComboBox13.Items15"),
            resources.GetString("uiComboBox13.Items16"),
            resources.GetString("uiComboBox13.Items17"),
            resources.GetString("uiComboBox13.Items18"),
            resources.GetString("uiComboBox13.Items19"),
            resources.GetString("uiComboBox13.Items20"),
            resources.GetString("uiComboBox13.Items21"),
            resources.GetString("uiComboBox13.Items22"),
            resources.GetString("uiComboBox13.Items23"),
            resources.GetString("uiComboBox13.Items24"),
            resources.GetString("uiComboBox13.Items25"),
            resources.GetString("uiComboBox13.Items26"),
            resources.GetString("uiComboBox13.Items27"),
            resources.GetString("uiComboBox13.Items28"),
            resources.GetString("uiComboBox13.Items29"),
            resources.GetString("uiComboBox13.Items30"),
            resources.GetString("uiComboBox13.Items31"),
            resources.GetString("uiComboBox13.Items32"),
            resources.GetString("uiComboBox13.Items33"),
            resources.GetString("uiComboBox13.Items34"),
            resources.GetString("uiComboBox13.Items35"),
            resources.GetString("uiComboBox13.Items36"),
            resources.GetString("uiComboBox13.Items37"),
            resources.GetString("uiComboBox13.Items38"),
            resources.GetString("uiComboBox13.Items39"),
            resources.GetString("uiComboBox13.Items40"),
            resources.GetString("uiComboBox13.Items41"),
            resources.GetString("uiComboBox13.Items42"),
            resources.GetString("uiComboBox13.Items43"),
            resources.GetString("uiComboBox13.Items44"),
            resources.GetString("uiComboBox13.Items45"),
            resources.GetString("uiComboBox13.Items46"),
            resources.GetString("uiComboBox13.Items47"),
            resources.GetString("uiComboBox13.Items48"),
            resources.GetString("uiComboBox13.Items49"),
            resources.GetString("uiComboBox13.Items50"),
            resources.GetString("uiComboBox13.Items51"),
            resources.GetString("uiComboBox13.Items52"),
            resources.GetString("uiComboBox13.Items53"),
            resources.GetString("uiComboBox13.Items54"),
            resources.GetString("uiComboBox13.Items55"),
            resources.GetString("uiComboBox13.Items56"),
            resources.GetString("uiComboBox13.Items57"),
            resources.GetString("uiComboBox13.Items58"),
            resources.GetString("uiComboBox13.Items59"),
            resources.GetString("uiComboBox13.Items60"),
            resources.GetString("uiComboBox13.Items61"),
            resources.GetString("uiComboBox13.Items62"),
            resources.GetString("uiComboBox13.Items63"),
            resources.GetString("uiComboBox13.Items64"),
            resources.GetString("uiComboBox13.Items65"),
            resources.GetString("uiComboBox13.Items66"),
            resources.GetString("uiComboBox13.Items67"),
            resources.GetString("uiComboBox13.Items68"),
            resources.GetString("uiComboBox13.Items69"),
            resources.GetString("uiComboBox13.Items70"),
            resources.GetString("uiComboBox13.Items71"),
            resources.GetString("uiComboBox13.Items72"),
            resources.GetString("uiComboBox13.Items73"),
            resources.GetString("uiComboBox13.Items74"),
            resources.GetString("uiComboBox13.Items75"),
            resources.GetString("uiComboBox13.Items76"),
            resources.GetString("uiComboBox13.Items77"),
            resources.GetString("uiComboBox13.Items78"),
            resources.GetString("uiComboBox13.Items79"),
            resources.GetString("uiComboBox13.Items80"),
            resources.GetString("uiComboBox13.Items81"),
            resources.GetString("uiComboBox13.Items82"),
            resources.GetString("uiComboBox13.Items83"),
            resources.GetString("uiComboBox13.Items84"),
            resources.GetString("uiComboBox13.Items85"),
            resources.GetString("uiComboBox13.Items86"),
            resources.GetString("uiComboBox13.Items87"),
            resources.GetString("uiComboBox13.Items88"),
            resources.GetString("uiComboBox13.Items89"),
            resources.GetString("uiComboBox13.Items90"),
            resources.GetString("uiComboBox13.Items91"),
            resources.GetString("uiComboBox13.Items92"),
            resources.GetString("uiComboBox13.Items93"),
            resources.GetString("uiComboBox13.Items94"),
            resources.GetString("uiComboBox13.Items95"),
            resources.GetString("uiComboBox13.Items96"),
            resources.GetString("uiComboBox13.Items97"),
            resources.GetString("uiComboBox13.Items98"),
            resources.GetString("uiComboBox13.Items99"),
            resources.GetString("uiComboBox13.Items100"),
            resources.GetString("uiComboBox13.Items101"),
            resources.GetString("uiComboBox13.Items102"),
            resources.GetString("uiComboBox13.Items103"),
            resources.GetString("uiComboBox13.Items104"),
            resources.GetString("uiComboBox13.Items105"),
            resources.GetString("uiComboBox13.Items106"),
            resources.GetString("uiComboBox13.Items107"),
            resources.GetString("uiComboBox13.Items108"),
            resources.GetString("uiComboBox13.Items109"),
            resources.GetString("uiComboBox13.Items110"),
            resources.GetString("uiComboBox13.Items111"),
            resources.GetString("uiComboBox13.Items112"),
            resources.GetString("uiComboBox13.Items113"),
            resources.GetString("uiComboBox13.Items114"),
            resources.GetString("uiComboBox13.Items115"),
            resources.GetString("uiComboBox13.Items116"),
            resources.GetString("uiComboBox13.Items117"),
            resources.GetString("uiComboBox13.Items118"),
            resources.GetString("uiComboBox13.Items119"),
            resources.GetString("uiComboBox13.Items120"),
            resources.GetString("uiComboBox13.Items121"),
            resources.GetString("uiComboBox13.Items122"),
            resources.GetString("uiComboBox13.Items123"),
            resources.GetString("uiComboBox13.Items124"),
            resources.GetString("uiComboBox13.Items125"),
            resources.GetString("uiComboBox13.Items126"),
            resources.GetString("uiComboBox13.Items127"),
            resources.GetString("uiComboBox13.Items128"),
            resources.GetString("uiComboBox13.Items129"),
            resources.GetString("uiComboBox13.Items130"),
            resources.GetString("uiComboBox13.Items131"),
            resources.GetString("uiComboBox13.Items132"),
            resources.GetString("uiComboBox13.Items133"),
            resources.GetString("uiComboBox13.Items134"),
            resources.GetString("uiComboBox13.Items135"),
            resources.GetString("uiComboBox13.Items136"),
            resources.GetString("uiComboBox13.Items137"),
            resources.GetString("uiComboBox13.Items138"),
            resources.GetString("uiComboBox13.Items139"),
            resources.GetString("uiComboBox13.Items140"),
            resources.GetString("uiComboBox13.Items141"),
            resources.GetString("uiComboBox13.Items142"),
            resources.GetString("uiComboBox13.Items143"),
            resources.GetString("uiComboBox13.Items144"),
            resources.GetString("uiComboBox13.Items145"),
            resources.GetString("uiComboBox13.Items146"),
            resources.GetString("uiComboBox13.Items147"),
            resources.GetString("uiComboBox13.Items148"),
            resources.GetString("uiComboBox13.Items149"),
            resources.GetString("uiComboBox13.Items150"),
            resources.GetString("uiComboBox13.Items151"),
            resources.GetString("uiComboBox13.Items152"),
            resources.GetString("uiComboBox13.Items153"),
            resources.GetString("uiComboBox13.Items154"),
            resources.GetString("uiComboBox13.Items155"),
            resources.GetString("uiComboBox13.Items156"),
            resources.GetString("uiComboBox13.Items157"),
            resources.GetString("uiComboBox13.Items158"),
            resources.GetString("uiComboBox13.Items159"),
            resources.GetString("uiComboBox13.Items160"),
            resources.GetString("uiComboBox13.Items161"),
            resources.GetString("uiComboBox13.Items162"),
            resources.GetString("uiComboBox13.Items163"),
            resources.GetString("uiComboBox13.Items164"),
            resources.GetString("uiComboBox13.Items165"),
            resources.GetString("uiComboBox13.Items166"),
            resources.GetString("uiComboBox13.Items167"),
            resources.GetString("uiComboBox13.Items168"),
            resources.GetString("uiComboBox13.Items169"),
            resources.GetString("uiComboBox13.Items170"),
            resources.GetString("uiComboBox13.Items171"),
            resources.GetString("uiComboBox13.Items172"),
            resources.GetString("uiComboBox13.Items173"),
            resources.GetString("uiComboBox13.Items174"),
            resources.GetString("uiComboBox13.Items175"),
            resources.GetString("uiComboBox13.Items176"),
            resources.GetString("uiComboBox13.Items177"),
            resources.GetString("uiComboBox13.Items178"),
            resources.GetString("uiComboBox13.Items179"),
            resources.GetString("uiComboBox13.Items180"),
            resources.GetString("uiComboBox13.Items181"),
            resources.GetString("uiComboBox13.Items182"),
            resources.GetString("uiComboBox13.Items183"),
            resources.GetString("uiComboBox13.Items184"),
            resources.GetString("uiComboBox13.Items185"),
            resources.GetString("uiComboBox13.Items186"),
            resources.GetString("uiComboBox13.Items187"),
            resources.GetString("uiComboBox13.Items188"),
            resources.GetString("uiComboBox13.Items189"),
            resources.GetString("uiComboBox13.Items190"),
            resources.GetString("uiComboBox13.Items191"),
            resources.GetString("uiComboBox13.Items192"),
            resources.GetString("uiComboBox13.Items193"),
            resources.GetString("uiComboBox13.Items194"),
            resources.GetString("uiComboBox13.Items195"),
            resources.GetString("uiComboBox13.Items196"),
            resources.GetString("uiComboBox13.Items197"),
            resources.GetString("uiComboBox13.Items198"),
            resources.GetString("uiComboBox13.Items199")});
            this.uiComboBox13.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox13.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox13.Name = "uiComboBox13";
            this.uiComboBox13.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox13.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox13.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox13.Watermark = "";
            // 
            // uiMarkLabel5
            // 
            resources.ApplyResources(this.uiMarkLabel5, "uiMarkLabel5");
            this.uiMarkLabel5.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel5.Name = "uiMarkLabel5";
            this.uiMarkLabel5.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox16
            // 
            this.uiComboBox16.DataSource = null;
            this.uiComboBox16.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox16.FillColor = System.Drawing.Color.White;
            this.uiComboBox16.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox16, "uiComboBox16");
            this.uiComboBox16.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox16.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox16.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox16.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox16.Name = "uiComboBox16";
            this.uiComboBox16.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox16.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox16.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox16.Watermark = "";
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.CheckBoxColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uiCheckBox3, "uiCheckBox3");
            this.uiCheckBox3.ImageSize = 18;
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Radius = 2;
            this.uiCheckBox3.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiMarkLabel4
            // 
            resources.ApplyResources(this.uiMarkLabel4, "uiMarkLabel4");
            this.uiMarkLabel4.MarkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiMarkLabel4.Name = "uiMarkLabel4";
            this.uiMarkLabel4.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiCheckBox4
            // 
            this.uiCheckBox4.CheckBoxColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiCheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uiCheckBox4, "uiCheckBox4");
            this.uiCheckBox4.ImageSize = 18;
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Radius = 2;
            this.uiCheckBox4.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiComboBox15
            // 
            this.uiComboBox15.DataSource = null;
            this.uiComboBox15.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox15.FillColor = System.Drawing.Color.White;
            this.uiComboBox15.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.uiComboBox15, "uiComboBox15");
            this.uiComboBox15.ItemHoverColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.uiComboBox15.ItemRectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox15.ItemSelectBackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox15.ItemSelectForeColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.uiComboBox15.Name = "uiComboBox15";
            this.uiComboBox15.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiComboBox15.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox15.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox15.Watermark = "";
            // 
            // uiLabel2
            // 
            resources.ApplyResources(this.uiLabel2, "uiLabel2");
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel3
            // 
            resources.ApplyResources(this.uiLabel3, "uiLabel3");
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiButton4
            // 
            this.uiButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton4.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton4.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton4.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton4.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton4.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton4, "uiButton4");
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton4.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton4.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton4.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton4.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F);
            this.uiButton4.Click += new System.EventHandler(this.uiButton4_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.FillColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton2.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton2.FillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton2.FillPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton2.FillSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            resources.ApplyResources(this.uiButton2, "uiButton2");
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Radius = 0;
            this.uiButton2.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.uiButton2.RectHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.uiButton2.RectPressColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton2.RectSelectedColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.uiButton2.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton2.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this, "$this");
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.Controls.Add(this.uiButton2);
            this.Controls.Add(this.uiTabControl1);
            this.Name = "Form1";
            this.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ShowRadius = false;
            this.ShowRect = false;
            this.ShowShadow = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.TitleColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.TitleFont = new System.Drawing.Font("微软雅黑", 18F);
            this.TitleHeight = 45;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
