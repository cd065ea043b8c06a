/*
 * A small dialog that sends the typed address to the parent form's first serial manager as a
 * device-add command and reads one reply line. It then clears the box and closes. If the reply
 * contains "OK", it asks the parent to run its button-5 action. Nothing happens if the box is
 * empty or the port is not open.
 */
using System;
using Sunny.UI;

namespace Setting_Management
{
    public partial class Form2 : UIForm
    {
        /// <summary>
        /// Supplies spManager for the serial traffic and PerformButton5Click for the follow-up
        /// after a successful add.
        /// </summary>
        private readonly Form1 _parentForm;

        public Form2(Form1 parentForm)
        {
            InitializeComponent();
            AcceptButton = uiButton5;    // Enter triggers the add button.
            MaximizeBox = false;         // 禁用窗口最大化按钮  
            MinimizeBox = false;         // 禁用窗口最小化按钮
            _parentForm = parentForm;

        }

        private void Form2_Load(object sender, EventArgs e)
        {
        }

        private void uiButton5_Click(object sender, EventArgs e)
        { 
        if(_parentForm.spManager != null)
            {
                if (_parentForm.spManager.SeriesPortsIsOpen())
                {
                    if (!string.IsNullOrEmpty(uiTextBox1.Text))
                    {
                        var address = uiTextBox1.Text; // 从 uiTextBox1 获取目的地址

                        // The address is inserted as typed, for example 12 becomes "AT+DEV =
                        // 0,12,3".
                        _parentForm.spManager.Sendcommand($"AT+DEV = 0,{address},3");
                        string respond = _parentForm.spManager.Readline();


                        uiTextBox1.Clear();
                        // The window closes whatever the reply was; only the parent's follow-up
                        // depends on it.
                        Close();//添加完了就关掉窗口
                        if(respond.Contains("OK"))
                        {
                            _parentForm.PerformButton5Click();
                        }
                    }
                }

            }
        else
        {
                Console.WriteLine("null");
        }
        }
    }
}
