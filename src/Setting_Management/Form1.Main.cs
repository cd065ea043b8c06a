/*
 * Drives a serial-attached gateway from a Sunny.UI form whose controls stay disabled until a
 * serial port is opened. Form1_Load fills the serial-parameter combo boxes and port lists. The
 * uiSwitch1 handler opens spManager, checks that the device answers AT+MODE?, reads its EUI and
 * loads the terminal list. The button handlers probe baud rates, page through the terminal list
 * with AT+DEV=4, delete a terminal, or open Form2 to add one. They share spManager and the
 * isOperationInProgress flag, which is cleared only after a delay of stopTime milliseconds to stop
 * quick repeat clicks. Two WinForms timers step the round progress bars.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Setting_Management
{
    public partial class Form1 : Sunny.UI.UIForm
    {
        /// <summary>
        /// Replaced on every open of the port and on every baud-rate attempt, and set to null when
        /// the port is closed. Handlers other than the switch and search use it without a null
        /// check, so they rely on the switch having opened it.
        /// </summary>
        public SerialPortManager spManager;  //串口管理类
        public SerialPortManager spManager2;  //串口管理类

        public Form3 form3Instance;

        /// <summary>
        /// Percent added to uiRoundProcess1 on each timer1 tick, computed by roundprocess.
        /// </summary>
        private int stepValueForRoundProcess; //圆形进度条
        /// <summary>
        /// Baud rate text taken from uiComboBox2 when the switch opens the port.
        /// </summary>
        private string baudrate;              //波特率

        private Form2 form2Instance;

        private int stepValueForRoundProcess2; //圆形进度条
        private string strUpgradeFileFullName;
        private string strUpgradeFileFullName1;
        private int count;
        private int waitTime;
        private int waitTime1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private Sunny.UI.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIRoundProcess uiRoundProcess2;
        private Sunny.UI.UIComboBox uiComboBox20;
        private Sunny.UI.UIComboBox uiComboBox19;
        private Sunny.UI.UIButton uiButton17;
        private Sunny.UI.UIButton uiButton16;
        private Sunny.UI.UIComboBox uiComboBox18;
        private Sunny.UI.UIButton uiButton15;
        private Sunny.UI.UIButton uiButton14;
        private Sunny.UI.UIComboBox uiComboBox17;
        private Sunny.UI.UIMarkLabel uiMarkLabel5;
        private Sunny.UI.UIComboBox uiComboBox16;
        private Sunny.UI.UIMarkLabel uiMarkLabel4;
        private Sunny.UI.UIComboBox uiComboBox15;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIButton uiButton4;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UICheckBox uiCheckBox4;
        private Sunny.UI.UICheckBox uiCheckBox3;
        private Sunny.UI.UIComboBox uiComboBox13;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UISwitch uiSwitch3;
        private Sunny.UI.UIComboBox uiComboBox24;
        private Sunny.UI.UIComboBox uiComboBox23;
        private Sunny.UI.UIComboBox uiComboBox22;
        private Sunny.UI.UIButton uiButton18;
        private Sunny.UI.UIComboBox uiComboBox21;
        private Sunny.UI.UIButton uiButton5;
        private Sunny.UI.UIComboBox uiComboBox10;
        private Sunny.UI.UIButton uiButton6;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIButton uiButton7;
        private Sunny.UI.UIComboBox uiComboBox9;
        private Sunny.UI.UIComboBox uiComboBox3;
        private Sunny.UI.UIButton uiButton8;
        private Sunny.UI.UIComboBox uiComboBox2;
        private Sunny.UI.UIButton uiButton9;
        private Sunny.UI.UIComboBox uiComboBox5;
        private Sunny.UI.UIButton uiButton11;
        private Sunny.UI.UISwitch uiSwitch1;
        private Sunny.UI.UIButton uiButton10;
        private Sunny.UI.UIComboBox uiComboBox4;
        private Sunny.UI.UIMarkLabel uiMarkLabel1;
        private Sunny.UI.UIComboBox uiComboBox6;
        private Sunny.UI.UIMarkLabel uiMarkLabel2;
        private Sunny.UI.UIComboBox uiComboBox7;
        private Sunny.UI.UIMarkLabel uiMarkLabel3;
        private Sunny.UI.UIListBox uiListBox2;
        private Sunny.UI.UIComboBox uiComboBox8;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UIButton uiButton12;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UICheckBox uiCheckBox1;
        private Sunny.UI.UIComboBox uiComboBox1;
        private Sunny.UI.UICheckBox uiCheckBox2;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIRoundProcess uiRoundProcess1;
        private Sunny.UI.UIButton uiButton13;
        private Sunny.UI.UIComboBox uiComboBox12;
        private Sunny.UI.UIComboBox uiComboBox11;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIMarkLabel uiMarkLabel6;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UIButton uiButton21;
        private Sunny.UI.UIButton uiButton3;


        private Sunny.UI.UIProcessBar uiProcessBar2;

        private Sunny.UI.UIButton uiButton22;
        private Sunny.UI.UIButton uiButton23;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UIProcessBar uiProcessBar1;
        private Sunny.UI.UIButton uiButton19;
        private Sunny.UI.UIButton uiButton20;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UILabel uiLabel11;

        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UIButton uiButton24;
        private System.Windows.Forms.Timer timer3;
        private Sunny.UI.UIButton uiButton25;

        private System.Windows.Forms.Timer timer4;

        private Sunny.UI.UISymbolLabel uiSymbolLabel1;
        private Sunny.UI.UISymbolLabel uiSymbolLabel2;

        /// <summary>
        /// Set by the search, load and Form2 handlers and cleared by a delayed continuation. While
        /// it is set, those handlers return at once, including the list load that the switch and
        /// delete handlers call directly.
        /// </summary>
        private bool isOperationInProgress = false;
        /// <summary>
        /// Milliseconds to wait before isOperationInProgress is cleared. It starts at 400 and is
        /// replaced by spManager.ReadTimeout each time the switch opens the port.
        /// </summary>
        private int stopTime = 400;

        /// <summary>
        /// Buttons whose ExecuteCommand action is still running; a second call for the same button
        /// returns without running its action.
        /// </summary>
        private HashSet<Sunny.UI.UIButton> disabledButtons = new HashSet<Sunny.UI.UIButton>(); //存储无法点击的按钮

        private int updateMode = 0;
        private bool stopUpdate = false;

        private bool upgradeSucceeded = false;

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();

            this.MaximizeBox = false;

            // Closing this form exits the whole application, so any open Form2 or Form3 window
            // closes with it.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form_Closed);

            // Window title and tab captions come from appSettings keys in the application config
            // file. A missing key yields null text.
            this.Text = System.Configuration.ConfigurationManager.AppSettings["Form1_TITLE"];
            this.uiTabControl1.TabPages[0].Text = System.Configuration.ConfigurationManager.AppSettings["Form1_1"];
            this.uiTabControl1.TabPages[1].Text = System.Configuration.ConfigurationManager.AppSettings["Form1_3"];
        }
        //退出程序
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        //启动加载函数
        private void Form1_Load(object sender, EventArgs e)
        {
            //填充串口初始化串口号 
            uiComboBox1.Items.AddRange(new object[] { "串口未连接" });
            //填充第一页的四个参数
            this.uiComboBox2.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox3.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox4.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //填充终端的部分参数
            this.uiComboBox5.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox6.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox7.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //填充通道板的部分参数
            this.uiComboBox8.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox9.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox10.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //填充下行通道板的部分参数
            this.uiComboBox21.Items.AddRange(new object[] { "串口未连接" });
            this.uiComboBox22.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox23.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox24.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //填充下行终端板的部分参数
            this.uiComboBox15.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox16.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox17.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //填充终端的部分参数
            this.uiComboBox18.Items.AddRange(new object[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" });
            this.uiComboBox19.Items.AddRange(new object[] { "1", "2" });
            this.uiComboBox20.Items.AddRange(new object[] { "None", "Even", "Odd" });

            //初始化默认信息
            this.uiComboBox1.SelectedIndex = 0;

            this.uiComboBox2.SelectedIndex = 0;
            this.uiComboBox3.SelectedIndex = 0;
            this.uiComboBox4.SelectedIndex = 0;

            this.uiComboBox5.SelectedIndex = 0;
            this.uiComboBox6.SelectedIndex = 0;
            this.uiComboBox7.SelectedIndex = 0;

            this.uiComboBox8.SelectedIndex = 0;
            this.uiComboBox9.SelectedIndex = 0;
            this.uiComboBox10.SelectedIndex = 0;

            this.uiComboBox11.SelectedIndex = 0;
            this.uiComboBox12.SelectedIndex = 0;

            this.uiComboBox13.SelectedIndex = 0;

            this.uiComboBox15.SelectedIndex = 0;
            this.uiComboBox16.SelectedIndex = 0;
            this.uiComboBox17.SelectedIndex = 0;

            this.uiComboBox18.SelectedIndex = 0;
            this.uiComboBox19.SelectedIndex = 0;
            this.uiComboBox20.SelectedIndex = 0;

            this.uiComboBox21.SelectedIndex = 0;
            this.uiComboBox22.SelectedIndex = 0;
            this.uiComboBox23.SelectedIndex = 0;
            this.uiComboBox24.SelectedIndex = 0;

            //加载端口
            string[] PortsName = SerialPort.GetPortNames();
            if (PortsName.Length != 0)
            {
                //清空无效数据
                uiComboBox1.Clear();
                uiComboBox21.Clear();

                for (int j = 0; j < PortsName.Length; j++)
                {
                    uiComboBox1.Items.Add(PortsName[j]);
                    // Re-selecting index 0 on each pass leaves the first port selected in both
                    // lists.
                    uiComboBox1.SelectedIndex = 0;
                    uiComboBox21.Items.Add(PortsName[j]);
                    uiComboBox21.SelectedIndex = 0;
                }
            }
            // Both channel pages start locked; the switch unlocks the upstream page only after the
            // device answers.
            SetControlsEnabled(false);
            SetControlsEnabled1(false);
        }
        //通道互动页点击初始化开关后 上行通道页面
        private void SetControlsEnabled(bool enabled)
        {
            uiButton5.Enabled = enabled;
            uiButton6.Enabled = enabled;
            uiButton7.Enabled = enabled;
            uiButton8.Enabled = enabled;
            uiButton9.Enabled = enabled;
            uiButton10.Enabled = enabled;
            uiButton11.Enabled = enabled;
            uiButton12.Enabled = enabled;

            this.uiComboBox5.Enabled = enabled;
            this.uiComboBox6.Enabled = enabled;
            this.uiComboBox7.Enabled = enabled;

            this.uiComboBox8.Enabled = enabled;
            this.uiComboBox9.Enabled = enabled;
            this.uiComboBox10.Enabled = enabled;

            this.uiComboBox11.Enabled = enabled;
            this.uiComboBox12.Enabled = enabled;

            this.uiCheckBox1.Enabled = enabled;
            this.uiCheckBox2.Enabled = enabled;

            uiButton1.Enabled = enabled;
            uiSymbolButton1.Enabled = enabled;
        }
        //通道互动页点初始化开关后可用控件
        private void wireControlEnabled(bool enabled)
        {

            this.uiComboBox1.Enabled = enabled;
            this.uiComboBox2.Enabled = enabled;
            this.uiComboBox3.Enabled = enabled;
            this.uiComboBox4.Enabled = enabled;
            this.uiSwitch1.Enabled = enabled;
            this.uiButton13.Enabled = enabled;
        }
        //通道互动页点初始化开关后可用控件
        private void waitEnabled(bool enabled)
        {
            this.uiButton18.Enabled = enabled;
            this.uiButton19.Enabled = enabled;
            this.uiButton20.Enabled = enabled;
            this.uiButton25.Enabled= enabled;
            this.uiSymbolLabel2.Enabled = enabled;
            this.uiSymbolButton2.Enabled = enabled;
            this.uiSwitch3.Enabled = enabled;
        }
        //通道互动页点初始化开关后下行通道页面
        private void SetControlsEnabled1(bool enabled)
        {
            this.uiComboBox13.Enabled = enabled;

            this.uiComboBox15.Enabled = enabled;
            this.uiComboBox16.Enabled = enabled;
            this.uiComboBox17.Enabled = enabled;

            this.uiComboBox18.Enabled = enabled;
            this.uiComboBox19.Enabled = enabled;
            this.uiComboBox20.Enabled = enabled;

            this.uiCheckBox3.Enabled = enabled;
            this.uiCheckBox4.Enabled = enabled;

            uiButton3.Enabled = enabled;
            uiButton4.Enabled = enabled;

            this.uiButton14.Enabled = enabled;
            this.uiButton15.Enabled = enabled;

            this.uiButton16.Enabled = enabled;
            this.uiButton17.Enabled = enabled;

            this.uiButton21.Enabled = enabled;
            this.uiSymbolButton2.Enabled = enabled;
        }
        //圆形进度条
        private void roundprocess(int lacktime)
        {
            // Integer percent per tick, from the timer interval and the expected duration lacktime
            // in ms. For example, an interval of 10 ms and lacktime 200 give 10*100/200 = 5, so 20
            // ticks reach 100. An interval smaller than lacktime/100 gives a step of 0, and
            // lacktime 0 throws DivideByZeroException.
            stepValueForRoundProcess = timer1.Interval * 100 / lacktime;
            this.uiRoundProcess1.Value = 0;
            // timer1_Tick advances the bar from here and stops the timer once it reaches 100.
            timer1.Start();
        }

        // 通用方法，用于禁用按钮、执行操作并重新启用按钮
        private void ExecuteCommand(Sunny.UI.UIButton button, Action commandAction)
        {
            // Checked before the try block, so a repeated call for a button that is already
            // running neither runs the action nor re-enables the button early.
            if (disabledButtons.Contains(button)) return; // 如果按钮被禁用，直接返回

            try
            {
                disabledButtons.Add(button); // 添加按钮到禁用列表
                button.Enabled = false;      // 禁用按钮

                // 执行传入的命令操作
                commandAction();
            }
            finally
            {
                button.Enabled = true;      // 重新启用按钮
                disabledButtons.Remove(button); // 从禁用列表移除按钮
            }
        }

        //   设备管理页面的程序逻辑开始
        //打开关闭网关总开关
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            // The switch is locked while the port is opened or closed and unlocked at the end of
            // every path, including the early return for a missing port.
            uiSwitch1.Enabled = false;
            if (value)
            {

                uiLabel1.Text = "串口初始化中";

                // A fresh manager is made on each switch-on; the previous one is not closed here.
                spManager = new SerialPortManager();

                string[] PortsName = SerialPort.GetPortNames();
                List<string> portOpts = new List<string>();

                // Form1_Load sets SelectedIndex to 0 on every combo box, but the port list may
                // have no selection; that port is then not found below.
                baudrate = this.uiComboBox2.SelectedItem.ToString();
                // The option order is port name, baud rate, data bits, stop bits, parity. OpenPort
                // receives it in this order.
                portOpts.AddRange(new[]
                {
                    this.uiComboBox1.SelectedItem?.ToString(),
                    this.uiComboBox2.SelectedItem.ToString(),
                    "8",  //无
                    this.uiComboBox3.SelectedItem.ToString(),
                    this.uiComboBox4.SelectedItem.ToString(),
                });

                // The port list is read again here because the selected port may have been
                // unplugged since Form1_Load. If it is gone, the switch goes back off and the
                // method returns without opening anything.
                if (!PortsName.Contains(this.uiComboBox1.SelectedItem))
                {
                    uiSwitch1.Active = false;
                    uiLabel1.Text = "请插入串口并刷新";
                    uiSwitch1.Enabled = true;
                    return;
                }
                // The manager was just created, so this normally takes the open branch; the else
                // branch locks the page and asks for a replug.
                if (!spManager.SeriesPortsIsOpen())
                {
                    spManager.OpenPort(portOpts);

                    // From here on the click-guard delay equals the port read timeout, so the
                    // guard lasts as long as one read can wait.
                    stopTime = spManager.ReadTimeout;

                    // The page is unlocked before the device replies so the list load below can
                    // run, and locked again if no reply comes.
                    SetControlsEnabled(true);

                    spManager.Sendcommand("AT+MODE?");
                    List<string> buffer = spManager.Readlines();

                    // Any reply line at all counts as a live device; an empty list means the read
                    // timed out.
                    if (buffer.Count > 0)
                    {
                        uiLabel1.Text = "串口已打开";

                        spManager.Sendcommand("AT+EUI?");
                        // The first reply line is shown as the device id, and the second line is
                        // read and thrown away so it does not stay in the next reply.
                        string deviceId = spManager.Readline();
                        spManager.Readline();

                        uiLabel4.Text = deviceId;
                        //拉取终端列表
                        uiButton5_Click(sender, EventArgs.Empty);
                        spManager.MonitorStart();
                    }
                    else
                    {
                        uiSwitch1.Active = false;
                        SetControlsEnabled(false);
                        uiLabel1.Text = "连接超时请检查串口配置";
                    }


                }
                else
                {


                    SetControlsEnabled(false);
                    uiLabel1.Text = "请插入串口并刷新";
                }
            }
            else
            {
                // 关闭串口逻辑
                if (spManager != null)
                {
                    if (spManager.SeriesPortsIsOpen())
                    {
                        spManager.ClosePort();
                    }
                    spManager = null;
                    uiLabel1.Text = "串口已关闭";
                    uiLabel4.Text = "设备编号";
                    SetControlsEnabled(false);
                }

            }
            // 解除事件订阅
            if (form3Instance != null && !form3Instance.IsDisposed)
            {
                form3Instance.UnsubscribeSerialPortManagerEvents();
            }

            // 重新加载 spManager 的值
            if (form3Instance != null && !form3Instance.IsDisposed)
            {
                form3Instance.ReloadSerialPortManager();
            }


            uiSwitch1.Enabled = true;

        }
        //串口查询按钮
        private void uiButton13_Click(object sender, EventArgs e)
        {
            if (isOperationInProgress)
            {
                return; // 如果操作正在进行中，直接返回
            }

            // 设置操作为进行中
            isOperationInProgress = true;
            uiButton13.Enabled = false; // 禁用按钮（可选）

            // 切断开关，关闭可能的连接
            uiSwitch1.Active = false;

            // 如果串口已经打开，则关闭
            if (spManager != null)
            {
                if (spManager.SeriesPortsIsOpen())
                {
                    spManager.ClosePort();
                }
                spManager = null;
            }

            // 检查选择的串口是否有效
            string[] PortsName = SerialPort.GetPortNames();

            // Also rejects the placeholder entry and any port removed since the list was filled.
            if (this.uiComboBox1.SelectedItem == null || !PortsName.Contains(this.uiComboBox1.SelectedItem))
            {
                MessageBox.Show("请选择一个串口。", "串口为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uiButton13.Enabled = true; // 重新启用按钮
                isOperationInProgress = false; // 结束操作标志
                return;
            }
            uiLabel1.Text = "正在查找波特率";
            // 当前波特率存储
            string curportName = this.uiComboBox1.SelectedItem.ToString();

            // 循环检查各种波特率
            List<string> baudRates = new List<string> { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" };
            bool baudRateFound = false;
            string error = "";
            foreach (string baudRate in baudRates)
            {
                // 打开端口
                List<string> portOpts = new List<string>
                {
                    curportName,
                    baudRate,
                    "8",  // Data Bits
                    "One", // Stop Bits
                    "None" // Parity
                };

                // A new manager is made for each rate; each one is closed before the next attempt,
                // except when FindPort sets LastError.
                spManager = new SerialPortManager();
                spManager.FindPort(portOpts);
                // A reported error ends the whole search rather than moving on to the next rate;
                // its text is added to the failure message.
                if (!string.IsNullOrEmpty(spManager.LastError))
                {
                    // 将错误信息保存到 error 变量
                    error = spManager.LastError;
                    break;
                }

                // 验证是否可以打开端口
                if (spManager.SeriesPortsIsOpen())
                {
                    // Sent without the trailing "?" used by the switch handler; any reply line
                    // counts as a match.
                    spManager.Sendcommand("AT+MODE");
                    List<string> buffer = spManager.Readlines();

                    if (buffer.Count > 0)
                    {
                        Console.WriteLine("当前波特率为" + baudRate);
                        uiLabel1.Text = "当前波特率为" + baudRate;
                        // 在ComboBox2中查找匹配的波特率
                        int index = uiComboBox2.FindString(baudRate);
                        if (index != -1)
                        {
                            // 如果找到匹配的波特率，则将其设置为选定项
                            uiComboBox2.SelectedIndex = index;
                        }

                        MessageBox.Show("当前波特率为" + baudRate, "串口波特率查询结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        baudRateFound = true;
                        spManager.ClosePort();
                        break; // 找到波特率后退出循环
                    }
                    else
                    {
                        spManager.ClosePort();
                    }
                    // Only reached when the reply was empty, where baudRateFound is still false,
                    // so the loop moves on to the next rate.
                    if (baudRateFound)
                    {
                        break;
                    }

                }
            }
            // 如果没有找到波特率，显示错误消息
            if (!baudRateFound)
            {
                MessageBox.Show("无法找到对应波特率" + (error == "" ? "" : "\n" + error), "查找失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uiLabel1.Text = "查找失败，请检查硬件是否处于配置模式";
            }
            uiButton13.Enabled = true; // 重新启用按钮

            // The button comes back at once, but the guard clears only stopTime ms later. The
            // continuation runs on the captured WinForms UI context, so the flag is changed on the
            // UI thread.
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        //加载终端
        private void uiButton5_Click(object sender, EventArgs e)
        {
            // 如果当前操作正在进行，直接返回
            if (isOperationInProgress)
            {
                return;
            }
            isOperationInProgress = true;

            uiButton5.Enabled = false;
            uiListBox2.Items.Clear();
            uiListBox2.Items.Add("终端设备加载中");
            // Starts a 200 ms progress animation; the bar is not tied to how many pages actually
            // load.
            roundprocess(200);

            // s and e1 are the start and end indexes of each request window, starting with 0 to
            // 15.
            int s = 0;
            int e1 = 15;

            List<string> temp_buffer1 = new List<string>(); // 存储所有批次的读取结果



            //拉取前15个终端设备
            spManager.Sendcommand("AT+DEV=4," + s.ToString() + "," + e1.ToString());
            // Wait is called before reading so that the reply has arrived before Readlines
            // collects it.
            spManager.Wait();
            List<string> bufferList = spManager.Readlines();

            // 将buffer中的数据添加到temp_buffer1中
            temp_buffer1.AddRange(bufferList);


            // A reply longer than 16 lines is taken to mean the window was full, so the next
            // window is requested. For example, 17 lines lead to AT+DEV=4,15,30, then 30,45, and
            // so on until a shorter reply comes back. All replies go into temp_buffer1, header and
            // OK lines included.
            while (bufferList.Count > 16)
            {
                s += 15;
                e1 += 15;
                spManager.Sendcommand("AT+DEV=4," + s.ToString() + "," + e1.ToString());
                spManager.Wait();
                bufferList = spManager.Readlines();
                // 将buffer中的数据添加到temp_buffer1中
                temp_buffer1.AddRange(bufferList);
            }

            // 去除空白或空字符串类型的列表数据
            temp_buffer1.RemoveAll(string.IsNullOrWhiteSpace);

            // After blank lines are removed, a reply of exactly one line holds no device rows, so
            // the list is not filled here and the placeholder below replaces the loading text.
            if (temp_buffer1 != null && temp_buffer1.Count != 1)
            {
                uiListBox2.Items.Clear();
                foreach (string i in temp_buffer1)
                {
                    // Lines containing OK or Device are skipped; every other line is cut at its
                    // first comma, so "abc,x,y" is listed as "abc", and a line with no comma is
                    // kept whole.
                    if (i.Contains("OK") || i.Contains("Device"))
                    {
                        continue;
                    }
                    else
                    {
                        // 处理每一行数据
                        // 查找第一个逗号的位置
                        int firstCommaIndex = i.IndexOf(',');

                        // 截取逗号前面的部分数据
                        string resultData = firstCommaIndex >= 0 ? i.Substring(0, firstCommaIndex) : i;

                        // 将处理后的数据添加到uiListBox2中
                        uiListBox2.Items.Add(resultData);
                        uiLabel1.Text = "终端设备加载完成";
                    }
                }

            }
            // Also covers replies where every line was skipped, which leave the list box empty
            // after it was cleared.
            if (uiListBox2.Count < 1 || temp_buffer1.Count == 1)
            {
                uiListBox2.Items.Clear();
                uiListBox2.Items.Add("当前无设备");
                uiLabel1.Text = "当前无设备";
            }

            uiButton5.Enabled = true;
            // Monitoring is restarted after the synchronous reads, and the guard here lasts
            // stopTime plus 100 ms.
            spManager.MonitorStart();

            // 设置延时，防止连续点击
            Task.Delay(stopTime + 100).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        //跳转终端添加
        private void uiButton6_Click(object sender, EventArgs e)
        {
            if (isOperationInProgress)
            {
                return;
            }

            // 标记操作为进行中
            isOperationInProgress = true;

            uiButton6.Enabled = false;

            // Form2 is opened only while the port is open; otherwise the click just restarts
            // monitoring and re-arms the guard.
            if (spManager.SeriesPortsIsOpen())
            {
                // 打开 Form2
                if (form2Instance == null || form2Instance.IsDisposed)
                {
                    form2Instance = new Form2(this); // 传递当前 Form1 的实例
                    form2Instance.Show();
                    // The handler clears the field when the window closes, so the next click
                    // creates a new Form2 instead of using a disposed one.
                    form2Instance.FormClosed += (s, ev) => form2Instance = null; // 确保跳转页面只有一个实例
                }
                else
                {
                    form2Instance.BringToFront();
                }
            }

            // Called whether or not the port is open; spManager must not be null here.
            spManager.MonitorStart();

            uiButton6.Enabled = true;

            // 设置延时，防止连续点击
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }



        // 加载终端+刷新
        public void PerformButton5Click()
        {
            // Sets the status text and then runs the list load; if isOperationInProgress is set,
            // only the status text changes.
            uiLabel1.Text = "添加成功，正在刷新终端列表";
            uiButton5_Click(uiButton5, EventArgs.Empty); // 实际调用 uiButton5_Click
        }





        /// <summary>
        /// Deletes the selected terminal. Entries containing 当前, such as the 当前无设备 placeholder, are
        /// rejected. It sends AT+DEV=1,&lt;id&gt;,3, reads the reply, then reloads the list.
        /// </summary>
        private void uiButton7_Click(object sender, EventArgs e)
        {
            // The null check on uiListBox2 always passes for a designer field; the real checks are
            // that something is selected and that it is not the placeholder.
            if (uiListBox2 != null && uiListBox2.SelectedIndex != -1 && !uiListBox2.SelectedItem.ToString().Contains("当前"))
            {
                string selectedText = uiListBox2.SelectedItem.ToString();

                // 禁用删除按钮
                uiButton7.Enabled = false;

                // 发送删除命令
                string command = "AT+DEV=1," + selectedText + ",3";
                spManager.Sendcommand(command);

                // 等待命令执行完成并获取响应（如果需要）
                spManager.Readlines();
                // 重新加载终端列表
                uiButton5_Click(sender, e);

                // 启用删除按钮
                uiButton7.Enabled = true;
            }
            else
            {
                // 未选择有效的终端设备
                uiLabel1.Text = "请选择要删除的终端设备";

            }
            spManager.MonitorStart();

        }

        //圆形进度条
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Clamps the bar at 100 and stops timer1. For example, with a step of 5 at 95, 95+5 >=
            // 100 sets exactly 100 and stops, while at 90 it just moves to 95.
            if (this.uiRoundProcess1.Value + stepValueForRoundProcess >= 100)
            {
                this.uiRoundProcess1.Value = 100;

                timer1.Stop();
            }
            else
            {
                this.uiRoundProcess1.Value += stepValueForRoundProcess;
            }
        }
        /// <summary>
        /// Same calculation as roundprocess, for uiRoundProcess2 and timer2, with the same
        /// zero-step and divide-by-zero cases.
        /// </summary>
        private void roundprocess2(int lacktime)
        {
            stepValueForRoundProcess2 = timer2.Interval * 100 / lacktime;
            this.uiRoundProcess2.Value = 0;
            timer2.Start();
        }
        //第二个计时器，下行固件升级计时器
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Same clamp-and-stop rule as timer1_Tick, applied to the second bar.
            if (this.uiRoundProcess2.Value + stepValueForRoundProcess2 >= 100)
            {
                this.uiRoundProcess2.Value = 100;

                timer2.Stop();
            }
            else
            {
                this.uiRoundProcess2.Value += stepValueForRoundProcess2;
            }
        }


        //   设备管理页面的程序逻辑结束
    }
}
