/*
 * A monitor window that mirrors the traffic of up to two serial managers held by the parent form.
 * Sent commands go to the left TX box and received data to the right RX box, each line prefixed
 * with an HH:mm:ss stamp. Handlers are attached on Load and can be detached with
 * UnsubscribeSerialPortManagerEvents. A user close only hides the window, so the instance and its
 * subscriptions stay alive. The static IsForm3Open flag gates every append, so events raised
 * before the first Show are dropped.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Sunny.UI;

namespace Setting_Management
{
    public partial class Form3 : UIForm
    {
        private readonly Form1 _parentForm;
        /// <summary>
        /// Static, so it is shared by every Form3 instance. It is true from OnShown until
        /// OnFormClosed and stays true while the window is only hidden, so logging continues in the
        /// background.
        /// </summary>
        public static bool IsForm3Open { get; private set; }

        public Form3(Form1 parentForm)
        {
            InitializeComponent();
            MaximizeBox = false; //禁用窗口最大化按钮  
            AcceptButton = uiButton6;
            _parentForm = parentForm;

            // 处理窗口关闭事件
            FormClosing += Form3_FormClosing;
        }

        /// <summary>
        /// Only UserClosing is cancelled; other close reasons really close the form and reach
        /// OnFormClosed.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 阻止窗口关闭，仅隐藏
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; // 取消关闭操作
                Hide(); // 仅隐藏窗口
            }
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Runs once at Load, so a manager the parent creates later is not picked up unless
            // this is called again. Calling it twice attaches each handler twice, and every line
            // then appears twice.
            ReloadSerialPortManager();
        }

        // 确保在 Form3 实际显示后设置 IsForm3Open = true
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IsForm3Open = true;
        }

        // 确保在 Form3 关闭后设置 IsForm3Open = false
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            IsForm3Open = false;
        }

        // 订阅串口管理器的事件
        public void ReloadSerialPortManager()
        {
            // Both managers feed the same two boxes, so their lines interleave with no mark of
            // which port they came from.
            if (_parentForm.spManager != null)
            {
                _parentForm.spManager.OnDataReceived += UpdateRichTextBox;
                _parentForm.spManager.OnCommandSent += DisplaySentCommand;
            }

            if (_parentForm.spManager2 != null)
            {
                _parentForm.spManager2.OnDataReceived += UpdateRichTextBox;
                _parentForm.spManager2.OnCommandSent += DisplaySentCommand;
            }

        }

        //取消事件订阅
        public void UnsubscribeSerialPortManagerEvents()
        {
            if (_parentForm.spManager != null)
            {
                _parentForm.spManager.OnDataReceived -= UpdateRichTextBox;
                _parentForm.spManager.OnCommandSent -= DisplaySentCommand;
            }

            if (_parentForm.spManager2 != null)
            {
                _parentForm.spManager2.OnDataReceived -= UpdateRichTextBox;
                _parentForm.spManager2.OnCommandSent -= DisplaySentCommand;
            }
        }

        // 显示发送的指令
        private void DisplaySentCommand(string command)
        {
            // The event may arrive on a non-UI thread. Invoke makes the sender wait until the line
            // is appended.
            if (uiRichTextBox1.InvokeRequired)
            {
                uiRichTextBox1.Invoke(new MethodInvoker(() =>
                {
                    AppendTextWithScroll(command);
                }));
            }
            else
            {
                AppendTextWithScroll(command);
            }
        }

        // 安全地附加文本和滚动
        private void AppendTextWithScroll(string text)
        {
            var timeStamp = DateTime.Now.ToString("HH:mm:ss");
            if (IsForm3Open && text != null)
            {
                uiRichTextBox1.AppendText("[" + timeStamp + "]:" + text + "\n");
                // 滚动到末尾
                uiRichTextBox1.SelectionStart = uiRichTextBox1.Text.Length;
                uiRichTextBox1.ScrollToCaret();
            }
        }

        // 更新接收的数据, 使用一个事件来处理数据接收时的UI更新,用BeginInvoke方法来添加数据  
        private void UpdateRichTextBox(string data)
        {
            string timeStamp = DateTime.Now.ToString("HH:mm:ss");
            // Trimming removes surrounding line breaks before the stamp is added; blank or
            // whitespace-only data is then skipped.
            data = data.Trim();
            if (!string.IsNullOrWhiteSpace(data))
            {
                // BeginInvoke queues the append and returns at once, so the receiving thread is
                // not held. The stamp is taken before queuing, so it shows arrival time.
                if (uiRichTextBox2.InvokeRequired)
                    uiRichTextBox2.BeginInvoke(new MethodInvoker(() =>
                    {
                        AppendTextWithScrolling("[" + timeStamp + "]:" + data + "\n");
                    }));
                else
                    AppendTextWithScrolling("[" + timeStamp + "]:" + data + "\n");
            }

        }

        // 安全地附加接收的文本和滚动  
        private void AppendTextWithScrolling(string text)
        {
            if (IsForm3Open)
            {
                Console.WriteLine(text);
                uiRichTextBox2.AppendText(text);
                // 滚动到末尾
                uiRichTextBox2.SelectionStart = uiRichTextBox2.Text.Length;
                uiRichTextBox2.ScrollToCaret();
            }
        }

        private void uiButton6_Click(object sender, EventArgs e)
        {
            // The button is disabled while the text goes to the ports and enabled again at the
            // end.
            uiButton6.Enabled = false;
            var sendText = uiTextBox1.Text;

            if (sendText != null)
            {
                if (_parentForm.spManager != null)
                {
                    // Each click adds another subscription of the manager's own
                    // DataReceivedHandler to its DataReceived event.
                    _parentForm.spManager.DataReceived +=
                        _parentForm.spManager.DataReceivedHandler; // 订阅事件
                    _parentForm.spManager.Sendcommand(sendText);
                }

                if (_parentForm.spManager2 != null)
                {
                    _parentForm.spManager2.DataReceived +=
                        _parentForm.spManager2.DataReceivedHandler; // 订阅事件
                    _parentForm.spManager2.Sendcommand(sendText);
                }

                // 没有打开的串口时给出提示
                if (_parentForm.spManager == null && _parentForm.spManager2 == null)
                {
                    uiRichTextBox2.AppendText("请先打开串口" + "\r");
                    uiRichTextBox1.AppendText("请先打开串口" + "\r");
                }
            }

            uiButton6.Enabled = true;
        }

        /// <summary>
        /// Clears both logs and the input box; the event subscriptions stay in place.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            uiRichTextBox1.Clear();
            uiRichTextBox2.Clear();
            uiTextBox1.Clear();
        }
    }
}
