/*
 * Handles the buttons and the switch of a device settings window that sends AT commands over two
 * serial links: spManager drives the main page (combo boxes 5 to 12, status in uiLabel1) and
 * spManager2 drives the sub-page (combo boxes 13 to 24, status in uiLabel7). Most handlers follow
 * one path. They check and set the shared isOperationInProgress flag, then either send a query and
 * parse the reply with a regular expression into combo box selections, or build a command from
 * those selections. They then call MonitorStart and clear the flag only after a stopTime delay.
 * Buttons show a result text for one second before reverting.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using Message = System.Windows.Forms.Message;

namespace Setting_Management
{
    public partial class Form1 : UIForm
    {
        /// <summary>
        /// Queries the main device's UART settings with AT+UART? and copies the baud, parity and
        /// stop values of each reported interface into combo boxes 5 to 10. If another operation
        /// holds the flag, the click is dropped rather than queued.
        /// </summary>
        private void uiButton10_Click(object sender, EventArgs e) //查询串口
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton10.Enabled = false;
            roundprocess(200);
            spManager.Sendcommand("AT+UART?");
            //解析返回结果
            string line1 = spManager.Readline();
            string line2 = spManager.Readline();
            string line3 = spManager.Readline();
            string line4 = spManager.Readline();

            List<string> lines = new List<string> { line1, line2, line3, line4 };
            List<string> comparametersrs232 = new List<string>();
            List<string> comparametersrs485 = new List<string>();

            //匹配AT+UART配置
            var pattern = @"RS(\d+):\s*baud: (.*?),\s*dataBit: (\d+),\s*check: (.*?),\s*stop: (\d+)";
            var regex = new Regex(pattern);
            foreach (string line in lines)
            {
                var match = regex.Match(line);
                if (match.Success)
                {
                    // Groups 2 to 5 are appended in order, so the list holds baud, data bits,
                    // check and stop at indexes 0 to 3; a second RS232 line would append four more
                    // entries after them, and only the first four are read below.
                    if (match.Groups[1].Value == "232") // RS232 数据匹配
                    {
                        for (var i = 2; i <= 5; i++)
                        {
                            comparametersrs232.Add(match.Groups[i].Value);
                        }
                    }

                    if (match.Groups[1].Value == "485") // RS485 数据匹配
                    {
                        for (var i = 2; i <= 5; i++)
                        {
                            comparametersrs485.Add(match.Groups[i].Value);
                        }
                    }
                }
            }

            // Index 1, the data bits, is not put into any combo box; the configure handlers always
            // send 8.
            if (comparametersrs232.Count >= 4) // 取得RS232数据
            {
                // Spaces inside the baud value are removed before the lookup so it can match an
                // item written without them.
                string baud = comparametersrs232[0].Replace(" ", "");
                string checkBit = comparametersrs232[2];
                string stopBit = comparametersrs232[3];

                // 设置 UART1 下拉框1 (波特率)
                int index1 = uiComboBox5.FindString(baud);
                // A value not found gives -1, and the current selection is then kept unchanged.
                if (index1 != -1)
                {
                    uiComboBox5.SelectedIndex = index1;
                }

                // 设置 UART1 下拉框3 (校验位)
                string mappedValue2 = checkBit == "N" ? "None" :
                    checkBit == "E" ? "Even" :
                    checkBit == "O" ? "Odd" : "";

                int index2 = uiComboBox7.FindString(mappedValue2);
                if (index2 != -1)
                {
                    uiComboBox7.SelectedIndex = index2;
                }

                // 设置 UART1 下拉框2 (停止位)
                int index3 = uiComboBox6.FindString(stopBit);
                if (index3 != -1)
                {
                    uiComboBox6.SelectedIndex = index3;
                }

                uiButton10.Text = "查询成功";
                uiLabel1.Text = "查询成功";
                // The awaiter continuation is posted back through the WinForms synchronization
                // context, so the button text is restored on the UI thread about one second later
                // without blocking this handler.
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton10.Text = "查询";
                });
            }

            // The RS485 result is applied the same way with combo boxes 8, 10 and 9, but this
            // branch does not update uiLabel1, so with only an RS485 match the status label keeps
            // its previous text.
            if (comparametersrs485.Count >= 4) // 取得RS485数据
            {
                string baud = comparametersrs485[0].Replace(" ", "");
                string checkBit = comparametersrs485[2];
                string stopBit = comparametersrs485[3];

                // 设置 UART2 下拉框1 (波特率)
                int index4 = uiComboBox8.FindString(baud);
                if (index4 != -1)
                {
                    uiComboBox8.SelectedIndex = index4;
                }

                // 设置 UART2 下拉框3 (校验位)
                string mappedValue2 = checkBit == "N" ? "None" :
                    checkBit == "E" ? "Even" :
                    checkBit == "O" ? "Odd" : "";

                int index5 = uiComboBox10.FindString(mappedValue2);
                if (index5 != -1)
                {
                    uiComboBox10.SelectedIndex = index5;
                }

                // 设置 UART2 下拉框2 (停止位)
                int index6 = uiComboBox9.FindString(stopBit);
                if (index6 != -1)
                {
                    uiComboBox9.SelectedIndex = index6;
                }

                uiButton10.Text = "查询成功";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton10.Text = "查询";
                });

            }

            uiButton10.Enabled = true;
            // Reply monitoring is restarted after the direct reads; the flag stays set for
            // stopTime milliseconds afterwards, so clicks in that window are dropped.
            spManager.MonitorStart();
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false; // 重置标志位
            });
        }

        /// <summary>
        /// Sends AT+UART= for each ticked interface, built from the current combo selections, and
        /// reports success if either reply contains OK.
        /// </summary>
        private void uiButton11_Click(object sender, EventArgs e) // 配置串口
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton11.Enabled = false;
            roundprocess(200);
            // With neither box ticked, the warning is shown but the method continues; no command
            // is sent, both responses stay null, and the success branch is skipped.
            if (!uiCheckBox1.Checked && !uiCheckBox2.Checked)
            {
                uiButton11.Text = "串口未选";
                uiLabel1.Text = "串口未选";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton11.Text = "配置";
                });
            }

            string response1 = null;
            string response2 = null;
            if (uiCheckBox1.Checked)
            {
                //串口RS232
                var uartvalues1 = new List<string>
                {
                    "0",
                    uiComboBox5.SelectedItem.ToString(),
                    "8",
                    uiComboBox7.SelectedItem.ToString() == "None"
                        ? "N"
                        : uiComboBox7.SelectedItem.ToString() == "Even"
                            ? "E"
                            : uiComboBox7.SelectedItem.ToString() == "Odd"
                                ? "O"
                                : uiComboBox7.SelectedItem.ToString(),
                    uiComboBox6.SelectedItem.ToString()
                };
                // From baud 9600, parity None and stop 1 this builds "AT+UART=0,9600,8,N,1"; the
                // leading value is "0" here and "3" for the second interface, data bits are fixed
                // at 8, and parity text other than None, Even or Odd is passed through unchanged.
                // Each combo box used needs a selected item, since ToString is called on it.
                var rs232Command = "AT+UART=" + string.Join(",", uartvalues1);
                spManager.Sendcommand(rs232Command);

                // The reply is read only while the port reports open; otherwise response1 stays
                // null and counts as no success.
                if (spManager.SeriesPortsIsOpen())
                {
                    response1 = spManager.ReadToEndSignal();
                }
            }

            if (uiCheckBox2.Checked)
            {
                //串口RS485
                var uartvalues2 = new List<string>
                {
                    "3",
                    uiComboBox8.SelectedItem.ToString(),
                    "8",
                    uiComboBox10.SelectedItem.ToString() == "None"
                        ? "N"
                        : uiComboBox10.SelectedItem.ToString() == "Even"
                            ? "E"
                            : uiComboBox10.SelectedItem.ToString() == "Odd"
                                ? "O"
                                : uiComboBox10.SelectedItem.ToString(),
                    uiComboBox9.SelectedItem.ToString()
                };
                var rs485Command = "AT+UART=" + string.Join(",", uartvalues2);
                spManager.Sendcommand(rs485Command);

                if (spManager.SeriesPortsIsOpen())
                {
                    response2 = spManager.ReadToEndSignal();
                }
            }

            // One OK is enough: if both interfaces were sent and only one reply has OK, success is
            // still shown, and nothing is shown when neither reply has it.
            if ((response1 != null && response1.Contains("OK")) || (response2 != null && response2.Contains("OK")))
            {
                uiButton11.Text = "配置成功";
                uiLabel1.Text = "配置成功";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton11.Text = "配置";
                });
            }

            uiButton11.Enabled = true;
            spManager.MonitorStart();
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false; // 重置标志位
            });
        }

        /// <summary>
        /// Runs channel configuration and then UART configuration for both interfaces in one click.
        /// Neither this handler nor uiButton9_Click sets isOperationInProgress, so the guard in
        /// uiButton11_Click still lets it run. uiButton11_Click then sets the flag and clears it
        /// after stopTime.
        /// </summary>
        private void uiButton12_Click(object sender, EventArgs e) // 一键同步
        {
            if (isOperationInProgress)
            {
                return;
            }

            uiButton12.Enabled = false;
            roundprocess(200);
            // Both interface boxes are ticked first so that uiButton11_Click sends both AT+UART
            // commands.
            uiCheckBox1.Checked = true;
            uiCheckBox2.Checked = true;
            //按顺序执行 锁频，配置
            uiButton9_Click(sender, e);
            uiButton11_Click(sender, e);
            // This status text is set after both steps whatever their replies were, overwriting
            // the text they wrote.
            uiLabel1.Text = "同步配置成功";
            spManager.MonitorStart();
            uiButton12.Enabled = true;
        }

        /// <summary>
        /// Reads the main device's channel with AT+FREQ? and its rate with AT+SYMBOL?, then selects
        /// matching items in combo boxes 11 and 12. Both commands are sent before either reply is
        /// parsed.
        /// </summary>
        private void uiButton8_Click(object sender, EventArgs e) // 查询信道
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton8.Enabled = false;
            spManager.Sendcommand("AT+FREQ?");
            var response = spManager.ReadToEndSignal();
            spManager.Sendcommand("AT+SYMBOL?");
            var response1 = spManager.ReadToEndSignal();

            //匹配AT+FREQ
            var pattern = @"DL:(.*)0MHz";
            // The whole ReadToEndSignal reply is matched as a single string; because . does not
            // match a newline, the match stays within one line of it.
            var lines = new List<string> { response };
            var regex = new Regex(pattern);


            foreach (var line in lines)
            {
                var match = regex.Match(line);
                if (match.Success)
                {
                    var extractedData = match.Groups[1].Value;
                    var index1 = uiComboBox11.FindString(extractedData);
                    if (index1 != -1)
                    {
                        uiComboBox11.SelectedIndex = index1;
                    }
                }
            }

            //匹配AT+SYMBOL
            pattern = @"UL:(.*) kbps";
            var lines1 = new List<string> { response1 };
            var regex1 = new Regex(pattern);
            foreach (var line in lines1)
            {
                var match1 = regex1.Match(line);
                if (match1.Success)
                {
                    var extractedData = match1.Groups[1].Value;
                    var closestMatches = uiComboBox12.Items.Cast<string>()
                        .Where(item => item.Contains(extractedData)).ToList();

                    if (closestMatches.Count > 0)
                    {
                        uiComboBox12.SelectedIndex = uiComboBox12.Items.IndexOf(closestMatches.First());
                    }

                    // Success text is shown whenever the UL pattern matched, even if no combo item
                    // contained the value.
                    if (extractedData != null)
                    {
                        uiButton8.Text = "查询成功";
                        uiLabel1.Text = "查询成功";
                        Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                        {
                            uiButton8.Text = "查询";
                        });
                    }
                }
            }

            uiButton8.Enabled = true;
            spManager.MonitorStart();
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        /// <summary>
        /// Writes the selected channel and rate to the main device. The channel is sent as the raw
        /// index of uiComboBox11, not its text. Rate indexes 0, 1 and 2 map to 00, 03 and 05 after
        /// a fixed 03, so index 1 gives "AT+SYMBOL=03,03". Any other index, including -1 when
        /// nothing is selected, appends the literal text default_value. This handler does not set
        /// isOperationInProgress itself, though it schedules clearing it.
        /// </summary>
        private void uiButton9_Click(object sender, EventArgs e) //信道配置
        {
            if (isOperationInProgress)
            {
                return;
            }

            uiButton9.Enabled = false;
            roundprocess(200);

            var command = "AT+FREQ=" + uiComboBox11.SelectedIndex;
            var symbolCommand = "AT+SYMBOL=03," + (uiComboBox12.SelectedIndex == 0
                                  ? "00"
                                  : uiComboBox12.SelectedIndex == 1
                                      ? "03"
                                      : uiComboBox12.SelectedIndex == 2
                                          ? "05"
                                          : "default_value");

            spManager.Sendcommand(command);
            string response = spManager.ReadToEndSignal();
            spManager.Sendcommand(symbolCommand);
            string signalResponse = spManager.ReadToEndSignal();

            // Both reads must return non-null; then either one containing OK counts as success.
            if (response != null && signalResponse != null)
            {
                if (response.Contains("OK") || signalResponse.Contains("OK"))
                {
                    uiButton9.Text = "配置成功";
                    uiLabel1.Text = "配置成功";
                    Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                    {
                        uiButton9.Text = "配置";
                    });
                }
            }

            uiButton9.Enabled = true;
            spManager.MonitorStart();
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        /// <summary>
        /// Toggles the sub-page window, creating a new Form3 bound to this form when none exists or
        /// the last one has been disposed. Showing it starts reply monitoring on each serial
        /// manager that exists; hiding it stops them.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e) //子页面跳转
        {
            if (form3Instance == null || form3Instance.IsDisposed) // 如果实例为空或已被销毁
            {
                // 创建新实例
                form3Instance = new Form3(this);
            }


            if (!form3Instance.Visible) // 如果子窗口不可见，则显示它
            {
                form3Instance.Show();
                if (spManager != null)
                {
                    spManager.MonitorStart();
                }

                if (spManager2 != null)
                {
                    spManager2.MonitorStart();
                }
            }
            else // 如果子窗口可见，则隐藏它
            {
                form3Instance.Hide();
                if (spManager != null)
                {
                    spManager.MonitorStop();
                }

                if (spManager2 != null)
                {
                    spManager2.MonitorStop();
                }
            }
        }

        /// <summary>
        /// Restores factory settings: closes the sub-page, resets uiComboBox1 to uiComboBox12 to
        /// their first item, sends AT+DEF, and then clears the list box, the switch and the main
        /// controls. It does not check isOperationInProgress.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e) //恢复出厂
        {
            uiButton1.Enabled = false;

            if (form3Instance != null && !form3Instance.IsDisposed)
            {
                form3Instance.Close();
            }

            //将所有下拉框恢复第一项
            for (int i = 0; i < 12; i++)
            {
                var comboBoxName = "uiComboBox" + (i + 1);
                var comboBox = Controls.Find(comboBoxName, true).FirstOrDefault() as UIComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndex = 0;
                }
            }

            spManager.Sendcommand("AT+DEF");

            // Only one reply line is checked for OK. Monitoring is restarted only when that line
            // lacks OK; the success path leaves it as it is.
            var response = spManager.Readline();
            if (response.Contains("OK"))
            {
                uiButton1.Text = "重置成功";
                Task.Delay(1000).GetAwaiter().OnCompleted(() => { uiButton1.Text = "恢复出厂设置"; });
            }
            else
            {
                if (spManager != null)
                {
                    spManager.MonitorStart();
                }
            }

            // These resets run whatever the reply was.
            uiListBox2.Items.Clear();
            uiSwitch1.Active = false;
            uiButton1.Enabled = true;
            SetControlsEnabled(false);
        }

        /// <summary>
        /// Opens or closes the sub-page serial link. Switching on creates a fresh spManager2, opens
        /// it with the selected port settings, confirms the device with AT+MODE and then reads its
        /// ID with AT+EUI?. Switching off closes and releases the manager. The switch is disabled
        /// while the handler runs.
        /// </summary>
        private void uiSwitch3_ValueChanged_1(object sender, bool value)
        {
            uiSwitch3.Enabled = false;
            if (value)
            {
                spManager2 = new SerialPortManager();
                uiLabel7.Text = "串口初始化中";

                // An open sub-page first unsubscribes and then reloads, and both calls happen
                // after spManager2 has already been replaced by the new instance above.
                if (form3Instance != null && !form3Instance.IsDisposed)
                {
                    form3Instance.UnsubscribeSerialPortManagerEvents();
                    form3Instance.ReloadSerialPortManager();
                }

                // 获取所有可用的串口
                string[] serialPorts = SerialPort.GetPortNames();

                // 串口参数列表
                List<string> parameters =
                new List<string>
                { uiComboBox21.SelectedItem?.ToString(), uiComboBox22.SelectedItem.ToString(), "8",
                  uiComboBox23.SelectedItem.ToString(), uiComboBox24.SelectedItem.ToString()};
                // 在控制台打印列表的内容
                Console.WriteLine(string.Join(", ", parameters));

                // 获取串口配置窗口配置的串口信息           
                if (serialPorts.Contains(uiComboBox21.SelectedItem))
                {
                    // Only a port name currently listed by the system gets this far. The open is
                    // attempted only if the new manager is not already open.
                    if (!spManager2.SeriesPortsIsOpen())
                    {
                        // The list holds port name, baud and data bits 8, then uiComboBox23 and
                        // uiComboBox24 in the positions where uiButton18_Click puts "One" and
                        // "None". Only uiComboBox21 is read with ?., so the other three need a
                        // selection.
                        spManager2.OpenPort(parameters);
                        // The port's read timeout becomes stopTime, the delay used before
                        // isOperationInProgress is cleared.
                        stopTime = spManager2.ReadTimeout;
                        SetControlsEnabled1(true);

                        spManager2.Sendcommand("AT+MODE");
                        // Any returned line counts as a live device; its content is not checked.
                        var response = spManager2.Readlines();
                        if (response.Count > 0)
                        {
                            spManager2.Sendcommand("AT+EUI?");
                            var deviceId = spManager2.Readline();
                            // The second line of the AT+EUI? reply is consumed here, so the next
                            // read starts after it.
                            spManager2.Readline();

                            uiLabel7.Text = "串口已打开";
                            uiLabel8.Text = deviceId;
                            spManager2.MonitorStart();
                        }
                        else
                        {
                            // 无响应则关闭开关
                            uiSwitch3.Active = false;
                            uiLabel7.Text = "连接超时请检查串口设置";
                            SetControlsEnabled1(false);
                        }
                    }
                }
                else
                {
                    // The port is not listed, so the switch turns itself back off and the user is
                    // asked to plug in and refresh.
                    uiSwitch3.Active = false;
                    SetControlsEnabled1(false);
                    uiLabel7.Text = "请插入串口并刷新";
                }
            }
            else
            {
                // Turning off with no manager does nothing and leaves the labels as they were.
                if (spManager2 != null)
                {
                    if (spManager2.SeriesPortsIsOpen())
                    {
                        spManager2.ClosePort();
                    }

                    spManager2 = null;
                    uiLabel7.Text = "串口已关闭";
                    uiLabel8.Text = "设备编号";
                    SetControlsEnabled1(false);
                }
            }

            uiSwitch3.Enabled = true;
        }

        /// <summary>
        /// Detects the sub-page port's baud rate. It tries each rate with 8, One and None, sends
        /// AT+MODE, and accepts the first rate that gets any reply line. The existing connection is
        /// closed first. The detected rate is selected in uiComboBox22, but the port is closed
        /// again, so the switch must be turned on to connect.
        /// </summary>
        private void uiButton18_Click(object sender, EventArgs e) //自动寻找串口
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton18.Enabled = false;

            // 确保关闭现有的串口
            uiSwitch3.Active = false;
            if (spManager2 != null)
            {
                if (spManager2.SeriesPortsIsOpen())
                {
                    spManager2.ClosePort();
                }

                spManager2 = null;
            }


            string[] serialPorts = SerialPort.GetPortNames();
            // A missing or unlisted port aborts at once and clears the flag directly instead of
            // after stopTime.
            if (uiComboBox21.SelectedItem == null || !serialPorts.Contains(uiComboBox21.SelectedItem))
            {
                MessageBox.Show("请选择一个串口。", "串口为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOperationInProgress = false;
                uiButton18.Enabled = true;
                return;
            }

            string portName = uiComboBox21.SelectedItem.ToString();

            // 预先设定的波特率列表
            List<string> baudRates = new List<string>
            {
                "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200"
            };

            bool workingSettingsFound = false;

            // Rates are tried in list order, 9600 first, so a device at 115200 is found only on
            // the eighth attempt. Each attempt uses a new manager, and a port that fails to open
            // moves straight on to the next rate.
            foreach (string baudRate in baudRates)
            {
                List<string> parameters =
                    new List<string> { portName, baudRate, "8", "One", "None" };

                spManager2 = new SerialPortManager();
                spManager2.FindPort(parameters);
                if (spManager2.SeriesPortsIsOpen())
                {
                    spManager2.Sendcommand("AT+MODE");
                    var response = spManager2.Readlines();
                    if (response.Count > 0)
                    {
                        Console.WriteLine("当前波特率为" + baudRate);
                        uiLabel7.Text = "当前波特率为" + baudRate;
                        MessageBox.Show("当前波特率为" + baudRate, "串口波特率查询结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        int index1 = uiComboBox22.FindString(baudRate);
                        if (index1 != -1)
                        {
                            uiComboBox22.SelectedIndex = index1;
                        }
                        workingSettingsFound = true;
                        // The port is closed after detection; spManager2 keeps this last, closed
                        // instance.
                        spManager2.ClosePort();
                        break;
                    }
                    else
                    {
                        spManager2.ClosePort(); // 关闭串口以尝试下一个参数组合
                    }
                }

                if (workingSettingsFound)
                {
                    break; // 如果找到可通信的串口参数，跳出循环
                }
            }

            if (!workingSettingsFound)
            {
                MessageBox.Show("无法找到工作的串口设置。", "检查结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
            uiButton18.Enabled = true;
        }

        /// <summary>
        /// Queries the sub-page device's channel with AT+FREQ?, reads three lines and applies the
        /// DL pattern to each. Success text is shown only when a match lands on an item in
        /// uiComboBox13.
        /// </summary>
        private void uiButton14_Click(object sender, EventArgs e) //子页面查询信道
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton14.Enabled = false;
            roundprocess2(200);
            spManager2.Sendcommand("AT+FREQ?");
            //解析返回结果
            var response = spManager2.Readline();
            var response1 = spManager2.Readline();
            var response2 = spManager2.Readline();
            //匹配AT+FREQ
            var pattern = @"DL:(.*)0MHz";
            var lines = new List<string> { response, response1, response2 };
            var regex = new Regex(pattern);
            // Each of the three lines is tried; if more than one matches, the selection from the
            // last match wins.
            foreach (var line in lines)
            {
                var match = regex.Match(line);
                if (match.Success)
                {
                    var extractedData = match.Groups[1].Value;
                    var index1 = uiComboBox13.FindString(extractedData);
                    if (index1 != -1)
                    {
                        uiComboBox13.SelectedIndex = index1;
                        uiButton14.Text = "查询成功";
                        uiLabel7.Text = "查询成功";
                        Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                        {
                            uiButton14.Text = "查询";
                        });
                    }
                }
            }

            spManager2.MonitorStart();
            uiButton14.Enabled = true;
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        /// <summary>
        /// Writes the sub-page channel after snapping the selected index to a multiple of 4 within
        /// its group of 50, capped at 44. Example: index 57 is group 1, position 7, giving 50 + 4 =
        /// 54; index 95 is position 45, capped to 94; index 43 gives 40. With nothing selected, -1
        /// gives group 0 and position -1, and C# integer division makes (-1/4)*4 equal 0, so
        /// channel 0 is sent.
        /// </summary>
        private void uiButton15_Click(object sender, EventArgs e) //子页面信道配置
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton15.Enabled = false;
            roundprocess2(200);

            // 获取当前选中的信道编号
            var selectedChannel = uiComboBox13.SelectedIndex;

            // 计算所属的组（每组50个信道）
            var groupIndex = selectedChannel / 50;
            // 确定组内的相对位置（0-49）
            var positionInGroup = selectedChannel % 50;
            // 根据位置计算信道编号，组内位置44及以上固定为44
            var baseChannel = groupIndex * 50 + (positionInGroup < 44 ? (positionInGroup / 4) * 4 : 44);

            //AT指令锁频
            spManager2.Sendcommand("AT+FREQ=DL," + baseChannel);
            //解析返回结果
            string response = spManager2.Readline();
            // Two lines are read after the command; both must be non-null, and then either one
            // containing OK counts as success.
            string signalResponse = spManager2.Readline();

            if (response != null && signalResponse != null)
            {
                if (response.Contains("OK") || signalResponse.Contains("OK"))
                {
                    uiButton15.Text = "配置成功";
                    uiLabel7.Text = "配置成功";
                    Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                    {
                        uiButton15.Text = "配置";
                    });
                }
            }

            spManager2.MonitorStart();
            uiButton15.Enabled = true;
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        /// <summary>
        /// Queries the sub-page device's UART settings the same way uiButton10_Click does for the
        /// main device. It fills combo boxes 15 to 20 from the first four reply lines and also
        /// writes each captured value to the console.
        /// </summary>
        private void uiButton16_Click(object sender, EventArgs e) //子页面查询串口
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton16.Enabled = false;
            roundprocess2(200);
            spManager2.Sendcommand("AT+UART?");
            //解析返回结果
            var response = spManager2.Readline();
            var response1 = spManager2.Readline();
            var response2 = spManager2.Readline();
            var response3 = spManager2.Readline();

            var lines = new List<string> { response, response1, response2, response3 };
            List<string> comparametersrs232 = new List<string>();
            List<string> comparametersrs485 = new List<string>();


            var pattern = @"RS(\d+):\s*baud: (.*?),\s*dataBit: (\d+),\s*check: (.*?),\s*stop: (\d+)";
            var regex = new Regex(pattern);
            foreach (var line in lines)
            {
                var match = regex.Match(line);
                if (match.Success)
                {
                    if (match.Groups[1].Value == "232") // RS232 数据匹配
                    {
                        for (var i = 2; i <= 5; i++)
                        {
                            comparametersrs232.Add(match.Groups[i].Value);
                            Console.WriteLine(match.Groups[i].Value);
                        }
                    }

                    if (match.Groups[1].Value == "485") // RS485 数据匹配
                    {
                        for (var i = 2; i <= 5; i++)
                        {
                            comparametersrs485.Add(match.Groups[i].Value);
                            Console.WriteLine(match.Groups[i].Value);
                        }
                    }
                }
            }

            if (comparametersrs232.Count >= 4) // 取得RS232数据
            {
                string baud = comparametersrs232[0].Replace(" ", "");
                string checkBit = comparametersrs232[2];
                string stopBit = comparametersrs232[3];

                // 设置 UART1 下拉框1 (波特率)
                int index1 = uiComboBox15.FindString(baud);
                if (index1 != -1)
                {
                    uiComboBox15.SelectedIndex = index1;
                }

                // 设置 UART1 下拉框3 (校验位)
                string mappedValue2 = checkBit == "N" ? "None" :
                    checkBit == "E" ? "Even" :
                    checkBit == "O" ? "Odd" : "";

                int index2 = uiComboBox17.FindString(mappedValue2);
                if (index2 != -1)
                {
                    uiComboBox17.SelectedIndex = index2;
                }

                // 设置 UART1 下拉框2 (停止位)
                int index3 = uiComboBox16.FindString(stopBit);
                if (index3 != -1)
                {
                    uiComboBox16.SelectedIndex = index3;
                }
            }

            if (comparametersrs485.Count >= 4) // 取得RS485数据
            {
                string baud = comparametersrs485[0].Replace(" ", "");
                string checkBit = comparametersrs485[2];
                string stopBit = comparametersrs485[3];

                // 设置 UART2 下拉框1 (波特率)
                int index4 = uiComboBox18.FindString(baud);
                if (index4 != -1)
                {
                    uiComboBox18.SelectedIndex = index4;
                }

                // 设置 UART2 下拉框3 (校验位)
                string mappedValue2 = checkBit == "N" ? "None" :
                    checkBit == "E" ? "Even" :
                    checkBit == "O" ? "Odd" : "";

                int index5 = uiComboBox20.FindString(mappedValue2);
                if (index5 != -1)
                {
                    uiComboBox20.SelectedIndex = index5;
                }

                // 设置 UART2 下拉框2 (停止位)
                int index6 = uiComboBox19.FindString(stopBit);
                if (index6 != -1)
                {
                    uiComboBox19.SelectedIndex = index6;
                }

                // Success text here appears only when an RS485 line was parsed; an RS232-only
                // reply updates the boxes without any status text.
                uiButton16.Text = "查询成功";
                uiLabel7.Text = "查询成功";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton16.Text = "查询";
                });
            }

            spManager2.MonitorStart();
            uiButton16.Enabled = true;
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
        }

        /// <summary>
        /// Sends AT+UART= for the ticked sub-page interfaces, built from combo boxes 15 to 20 the
        /// same way uiButton11_Click builds them, with "0" leading the first and "3" the second.
        /// </summary>
        private void uiButton17_Click(object sender, EventArgs e) //子页面配置串口
        {
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;
            uiButton17.Enabled = false;
            roundprocess2(200);

            // With neither box ticked, only the button text changes and uiLabel7 is left alone;
            // the method goes on with both responses null.
            if (!uiCheckBox3.Checked && !uiCheckBox4.Checked)
            {
                uiButton17.Text = "串口未选";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton17.Text = "配置";
                });
            }

            string response1 = null;
            string response2 = null;
            if (uiCheckBox3.Checked)
            {
                //串口RS232
                var uartvalues1 = new List<string>
                {
                    "0",
                    uiComboBox15.SelectedItem.ToString(),
                    "8",
                    uiComboBox17.SelectedItem.ToString() == "None"
                        ? "N"
                        : uiComboBox17.SelectedItem.ToString() == "Even"
                            ? "E"
                            : uiComboBox17.SelectedItem.ToString() == "Odd"
                                ? "O"
                                : uiComboBox17.SelectedItem.ToString(),
                    uiComboBox16.SelectedItem.ToString()
                };
                var rs232Command = "AT+UART=" + string.Join(",", uartvalues1);
                spManager2.Sendcommand(rs232Command);

                // A port that is not open leaves the response null, which counts as no success.
                if (spManager2.SeriesPortsIsOpen())
                {
                    response1 = spManager2.ReadToEndSignal();
                }
            }

            if (uiCheckBox4.Checked)
            {
                //串口RS485
                var uartvalues2 = new List<string>
                {
                    "3",
                    uiComboBox18.SelectedItem.ToString(),
                    "8",
                    uiComboBox20.SelectedItem.ToString() == "None"
                        ? "N"
                        : uiComboBox20.SelectedItem.ToString() == "Even"
                            ? "E"
                            : uiComboBox20.SelectedItem.ToString() == "Odd"
                                ? "O"
                                : uiComboBox20.SelectedItem.ToString(),
                    uiComboBox19.SelectedItem.ToString()
                };
                var rs485Command = "AT+UART=" + string.Join(",", uartvalues2);
                spManager2.Sendcommand(rs485Command);

                if (spManager2.SeriesPortsIsOpen())
                {
                    response2 = spManager2.ReadToEndSignal();
                }
            }

            if ((response1 != null && response1.Contains("OK")) || (response2 != null && response2.Contains("OK")))
            {
                uiButton17.Text = "配置成功";
                uiLabel7.Text = "配置成功";
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton17.Text = "配置";
                });
            }

            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;
            });
            spManager2.MonitorStart();
            uiButton17.Enabled = true;
        }
    }
}
