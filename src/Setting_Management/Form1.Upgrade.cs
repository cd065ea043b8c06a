/*
 * Drives device configuration and firmware upgrade over two serial managers. spManager2 serves
 * UART settings, network join status, factory reset and the MCU upgrade panel (uiPanel2), while
 * spManager serves the OTA panel (uiPanel1) and its version query. Upgrades follow one path: a
 * file button picks a .bin and parses its name, then the upgrade button hands a sender to Task.Run
 * with a Progress<int> bound to a bar, and the result either ends the run or starts a 30-tick
 * timer countdown. Three fields tie the handlers together: isOperationInProgress drops overlapping
 * queries until stopTime passes, stopUpdate carries an abort from the close labels to the
 * background loops, and upgradeSucceeded carries the MCU send result back to the UI after the
 * await.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinFormsApp1;
using System.IO;

namespace Setting_Management
{
    public partial class Form1 : UIForm
    {
        // MCU和通信模组的波特率配置
        private void uiButton4_Click(object sender, EventArgs e)
        {
            // isOperationInProgress is shared with uiButton3_Click, findVersion and findVersion2.
            // A click while it is set is dropped. It is cleared only after the stopTime delay at
            // the end, so repeat clicks stay ignored even after the button is enabled again.
            if (isOperationInProgress)
            {
                return;
            }

            isOperationInProgress = true;

            uiButton4.Enabled = false;
            roundprocess2(200);
            uiButton15_Click(sender, e);
            // Both boxes are ticked here, so both blocks below run on every click, and both
            // replies are needed for the success text.
            uiCheckBox3.Checked = true;
            uiCheckBox4.Checked = true;

            string recvStr_data1 = null;
            string recvStr_data2 = null;

            if (uiCheckBox3.Checked)
            {
                var configList = new List<string>();

                // The fields are joined in list order with commas. For example, with uiComboBox15
                // on 9600, uiComboBox17 on None and uiComboBox16 on 1, the command is
                // AT+UART=0,9600,8,N,1. The second block builds the same shape with 3 as its first
                // field.
                configList.Add("0");
                configList.Add(uiComboBox15.SelectedItem.ToString());

                configList.Add("8");
                // The parity names None, Even and Odd become N, E and O, and any other item text
                // is passed through unchanged.
                configList.Add(uiComboBox17.SelectedItem.ToString() == "None" ? "N"
                       : uiComboBox17.SelectedItem.ToString() == "Even" ? "E"
                       : uiComboBox17.SelectedItem.ToString() == "Odd" ? "O"
                       : uiComboBox17.SelectedItem.ToString());
                configList.Add(uiComboBox16.SelectedItem.ToString());

                string atConfig = "AT+UART=" + string.Join(",", configList);

                spManager2.Sendcommand(atConfig);
                // The reply is read only while the port is open. Otherwise recvStr_data1 stays
                // null and the success branch below is skipped.
                if (spManager2.SeriesPortsIsOpen())
                {
                    recvStr_data1 = spManager2.ReadToEndSignal();
                }
            }

            if (uiCheckBox4.Checked)
            {
                var configList = new List<string>();

                configList.Add("3");
                configList.Add(uiComboBox18.SelectedItem.ToString());

                configList.Add("8");
                configList.Add(uiComboBox20.SelectedItem.ToString() == "None" ? "N"
                       : uiComboBox20.SelectedItem.ToString() == "Even" ? "E"
                       : uiComboBox20.SelectedItem.ToString() == "Odd" ? "O"
                       : uiComboBox20.SelectedItem.ToString());
                configList.Add(uiComboBox19.SelectedItem.ToString());

                string atConfig = "AT+UART=" + string.Join(",", configList);
                spManager2.Sendcommand(atConfig);
                if (spManager2.SeriesPortsIsOpen())
                {
                    recvStr_data2 = spManager2.ReadToEndSignal();
                }
            }

            // The success text needs both replies to be non-null and to contain OK. When either
            // fails, no label changes and uiLabel7 keeps its previous text.
            if (recvStr_data1 != null && recvStr_data1.Contains("OK") && recvStr_data2 != null && recvStr_data2.Contains("OK"))
            {
                uiButton17.Text = "配置成功";
                uiLabel7.Text = "配置成功";
                // The awaiter continuation runs after one second on the captured UI context and
                // restores the caption without blocking the click handler.
                Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                {
                    uiButton17.Text = "配置";
                });
            }
            // MonitorStart runs after the commands whether or not they succeeded.
            spManager2.MonitorStart();
            // The button is usable again at once, but isOperationInProgress keeps further clicks
            // ignored until stopTime elapses.
            uiButton4.Enabled = true;
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;  // 恢复标志位为 false
            });
        }



        //选项框一级菜单点击事件
        private void uiTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        // 恢复出厂设置
        private void uiButton21_Click(object sender, EventArgs e)
        {
            uiButton21.Enabled = false;

            //如果配置主页面已打开，先关闭
            if (form3Instance != null && !form3Instance.IsDisposed)
            {
                form3Instance.Close();
            }

            //设置comBox框选中索引为0
            for (int i = 12; i < 24; i++)
            {
                // i from 12 to 23 gives the names uiComboBox13 to uiComboBox24. Controls.Find also
                // searches nested containers, and names that are not found are skipped.
                string comboBoxName = "uiComboBox" + (i + 1);
                UIComboBox comboBoxControl = Controls.Find(comboBoxName, true).FirstOrDefault() as UIComboBox;
                if (comboBoxControl != null)
                {
                    comboBoxControl.SelectedIndex = 0;
                }
            }

            // 如果串口打开了，设置默认参数
            if (spManager2.SeriesPortsIsOpen())
            {
                // AT+DEF is sent only when the port is open, while the combo boxes above are reset
                // either way.
                spManager2.Sendcommand("AT+DEF");

                // 读一行成功信号
                string recvStr_data = spManager2.Readline();

                // 读剩余的接收
                spManager2.Readline();

                // Only the first line read is checked for OK, and the value of the second read is
                // discarded.
                if (recvStr_data.Contains("OK"))
                {
                    uiButton21.Text = "重置成功";
                    Task.Delay(1000).GetAwaiter().OnCompleted(() =>
                    {
                        uiButton21.Text = "恢复出厂设置";
                    });
                }
            }
            // Whatever the reset result, controls go through SetControlsEnabled1(false) and
            // uiSwitch3 is switched off.
            SetControlsEnabled1(false);
            uiSwitch3.Active = false;
        }
        // 端口选择框动态加载
        private void uiComboBox1_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on every drop-down, so ports added or removed since the last
            // opening show up, and the first entry is selected.
            string[] ports = SerialPort.GetPortNames();

            uiComboBox1.Items.Clear(); // 清空现有的项目

            if (ports.Length > 0)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    uiComboBox1.Items.Add(ports[i]);
                }

                uiComboBox1.SelectedIndex = 0;
            }
            else
            {
                // With no ports, the placeholder text is added and selected, so the box always
                // holds a selected item after the drop-down.
                uiComboBox1.Items.Add("串口未连接");
                uiComboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same refresh as uiComboBox1_DropDown, for uiComboBox21.
        /// </summary>
        private void uiComboBox21_DropDown(object sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();

            uiComboBox21.Items.Clear(); // 清空现有的项目

            if (ports.Length > 0)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    uiComboBox21.Items.Add(ports[i]);
                }
                uiComboBox21.SelectedIndex = 0;
            }
            else
            {
                uiComboBox21.Items.Add("串口未连接");
                uiComboBox21.SelectedIndex = 0;
            }
        }
        private void uiButton19_Click(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Queries the join state with AT+JOIN? on spManager2 under the isOperationInProgress
        /// guard.
        /// </summary>
        private void uiButton3_Click(object sender, EventArgs e)
        {
            if (isOperationInProgress)
            {
                return;
            }
            isOperationInProgress = true;
            uiButton3.Enabled = false;
            // Starting from an empty string keeps the Contains checks below valid when the port is
            // closed. In that case none of them match and uiLabel7 is left unchanged.
            string recvStr_data1 = string.Empty;
            if (spManager2.SeriesPortsIsOpen())
            {
                spManager2.Sendcommand("AT+JOIN?");

                // 读一行数据
                recvStr_data1 = spManager2.Readline();

                // 读剩余行数据
                spManager2.Readline();
            }
            // Order matters: unjoined also contains joined, so it must be tested before joined,
            // while joining does not contain joined. For example, text holding unjoined fails the
            // first test, matches the second and never reaches the third.
            if (recvStr_data1.Contains("joining"))
            {
                uiLabel7.Text = "设备入网中";
            }
            else if (recvStr_data1.Contains("unjoined"))
            {
                uiLabel7.Text = "设备未入网";
            }
            else if (recvStr_data1.Contains("joined"))
            {
                uiLabel7.Text = "设备入网成功";
            }
            // The flag is released only after stopTime, while MonitorStart and enabling the button
            // happen at once.
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;  // 恢复标志位为 false
            });
            spManager2.MonitorStart();
            uiButton3.Enabled = true;
        }


        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks a .bin file and sets updateMode from its name: 2 when pattern1 matches, 1 when
        /// only pattern2 matches, and 0 when neither does. uiButton23_Click branches on updateMode.
        /// </summary>
        private void uiButton22_Click(object sender, EventArgs e)
        {
            // 设置文件对话框
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "BIN files (*.bin)|*.bin";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    uiLabel12.Text = filePath;
                    // strUpgradeFileFullName keeps its old value when the dialog is cancelled, so
                    // the earlier file is parsed again below.
                    strUpgradeFileFullName = filePath;
                }
            }


            if (strUpgradeFileFullName != null)
            {
                // 文件名格式：V07.18_V07.18_MCU_v250109.00.bin
                FileInfo fileInfo = new FileInfo(strUpgradeFileFullName);
                string fileName = fileInfo.Name;
                // Both patterns are unanchored and pattern1 wins when both match. For example,
                // VA_B_C_D_E.bin matches pattern1 with groups A, B, C, D and E, so the label names
                // device D and target A, without the leading V. The sample name above has three
                // underscores, so pattern1 fails and pattern2 gives V07.18, V07.18 and
                // MCU_v250109.00, which selects mode 1.
                string pattern1 = @"V(.+?)_(.+?)_(.+?)_(.+?)_(.+?)\.bin";
                Match match1 = Regex.Match(fileName, pattern1);
                string pattern2 = @"(.*?)_(.*?)_(.*?)\.bin";
                Match match2 = Regex.Match(fileName, pattern2);
                if (match1.Success)
                {
                    uiLabel15.Text = "[升级包信息]：" +
                            "升级" + match1.Groups[4].Value + "设备通信模组: 目标版本: " + match1.Groups[1].Value;
                    updateMode = 2;
                }
                else if (match2.Success)
                {
                    uiLabel15.Text = "[升级包信息]：" +
                            "升级" + match2.Groups[3].Value + "设备MCU: 当前版本: " + match2.Groups[1].Value + ";目标版本: " + match2.Groups[2].Value;
                    updateMode = 1;
                }
                else
                {
                    uiLabel15.Text = "升级包解析失败";
                    updateMode = 0;
                }
            }
        }

        // 通信模块文件升级
        private async void uiButton23_Click(object sender, EventArgs e)
        {
            // These three low rates only ask for confirmation. Cancel ends the handler before any
            // control or state changes.
            if (baudrate == "1200" || baudrate == "2400" || baudrate == "4800")
            {
                DialogResult result =
                MessageBox.Show("当前波特率过低升级时常可能过长（建议选用9600以上波特率），是否继续升级", "警告", MessageBoxButtons.OKCancel);

                if (result == DialogResult.Cancel)
                {
                    return; // 如果用户点击了Cancel，直接返回，不继续执行代码
                }
            }
            // updateMode is set by uiButton22_Click, and a value other than 0, 1 or 2 falls
            // through with no action.
            if (updateMode == 0)
            {
                MessageBox.Show("升级包解析失败", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (updateMode == 1)
            {
                // dtStart is taken before the file is read and sliced, so the duration shown later
                // includes that work as well as the send.
                DateTime dtStart = DateTime.Now;

                if (strUpgradeFileFullName == null)
                {
                    MessageBox.Show("请先选择升级文件", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                uiButton23.Text = "升级中";
                uiButton22.Enabled = false;
                uiButton23.Enabled = false;

                //读取MCU升级包+切片
                UpdataMCU updataMCU = new UpdataMCU();
                // The header and the slices are built on the UI thread before Task.Run, and
                // SendImageMCU only sends them.
                string ImagePackageHeader = updataMCU.DataInfoGet(strUpgradeFileFullName);
                List<String> ImagePackage = updataMCU.ImageCut(strUpgradeFileFullName);

                // The Progress<int> is created on the UI thread, so values reported by the
                // background sender are posted back there and can set uiProcessBar2 directly.
                var progressIndicator = new Progress<int>(value =>
                {
                    uiProcessBar2.Value = value;
                });
                await Task.Run(() => SendImageMCU(ImagePackageHeader, ImagePackage, progressIndicator));
                // upgradeSucceeded is written by SendImageMCU and cleared here on both paths, so
                // the next run starts from false.
                if (upgradeSucceeded)
                {
                    uiProcessBar2.Value = 100;
                    upgradeSucceeded = false;
                    MessageBox.Show("发送升级包使用时长" + (DateTime.Now - dtStart), "升级包发送成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    uiButton23.Text = "升级";
                    uiButton22.Enabled = true;
                    uiButton23.Enabled = true;
                    uiSwitch1.Active = false;
                }
                else
                {
                    uiProcessBar2.Value = 0;
                    upgradeSucceeded = false;
                    // otaOut starts the 30-tick countdown on timer3, which later enables the OTA
                    // entry and uiButton25 again.
                    otaOut("正在回退版本");
                    MessageBox.Show("升级失败", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    uiButton23.Text = "升级";
                    uiButton22.Enabled = true;
                    uiButton23.Enabled = true;
                }

            }
            else if (updateMode == 2)
            {
                if (strUpgradeFileFullName == null)
                {
                    MessageBox.Show("请先选择升级文件", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                uiButton23.Text = "升级中";
                uiButton22.Enabled = false;
                uiButton23.Enabled = false;

                uiProcessBar2.Value = 0;

                // Before UpgradeFile runs, AT+OTA=2 and then AT+OTA are sent, each followed by
                // Wait and ReadLines, and neither reply is checked.
                spManager.Sendcommand("AT+OTA=2");
                spManager.Wait();
                spManager.ReadLines();
                spManager.Sendcommand("AT+OTA");
                spManager.Wait();
                spManager.ReadLines();

                DateTime dtStart = DateTime.Now;
                var progressIndicator = new Progress<int>(value =>
                {
                    uiProcessBar2.Value = value;
                });

                // 使用 Task.Run 在后台线程中运行 UpgradeFile
                bool upgradeSuccessful = await Task.Run(() => UpgradeFile(strUpgradeFileFullName, progressIndicator));

                if (!upgradeSuccessful)
                {
                    Console.WriteLine("解析并发送升级文件失败, 升级流程中止!");
                    uiProcessBar2.Value = 0;
                    otaOut("正在恢复版本");
                    MessageBox.Show("升级失败", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    uiButton23.Text = "升级";
                    uiButton22.Enabled = true;
                    uiButton23.Enabled = true;
                    return;
                }
                // On success the bar is set to 100, then otaOut resets it to 10 and starts the
                // install countdown.
                uiProcessBar2.Value = 100;

                otaOut("正在安装");
                MessageBox.Show("升级使用时长" + (DateTime.Now - dtStart), "升级成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                uiButton23.Text = "升级";
                uiButton22.Enabled = true;
                uiButton23.Enabled = true;
                return;
            }
        }

        // 为MCU发升级包
        private void SendImageMCU(string ImagePackageHeader, List<string> ImagePackage, IProgress<int> progress)
        {
            // Runs on a worker thread and drives the binary exchange on spManager in order: header
            // frame, every data frame, up to three resend rounds, then the execute frame. It
            // returns nothing, so the caller learns the outcome only through upgradeSucceeded.
            UpdataMCU updataMCU = new UpdataMCU();
            //发送更新包头信息
            spManager.Sendcommand("AT+OTA=1");//置mcu发送vdm透传升级包
            spManager.ReadLines();
            spManager.SendcommandUPMCU("E01B" + ImagePackageHeader);//发送更新包头
            List<byte> answer = spManager.ReadBinaryDataMCU();//应答
            updataMCU.ACKStatus(answer);
            // The run stops after the header only when the reply has a second byte other than 0x00
            // or 0x11. A reply of one byte or none lets it continue.
            if (answer.Count > 1 && answer[1] != 0x00 && answer[1] != 0x11)
            {
                return;
            }
            //发送更新分包
            for (int i = 0; i < ImagePackage.Count; i++)
            {
                // stopUpdate is set on the UI thread by the close labels. The worker clears it
                // when it stops, so the next run is not aborted at once.
                if (stopUpdate)
                {
                    stopUpdate = false;
                    Console.WriteLine("升级停止");
                    return;
                }

                // Each data frame is E1, then the slice's byte count as four hex digits, then the
                // slice. For example, a slice of 512 hex characters is 256 bytes and is sent as
                // E10100 followed by the data.
                spManager.SendcommandUPMCU("E1" + (ImagePackage[i].Length / 2).ToString("X4") + ImagePackage[i]);
                // Progress is capped at 95 here. With 10 slices, i = 0 reports 9 (9.5 truncated)
                // and i = 9 reports 95. The caller sets 100 only on success.
                var value = (int)((i + 1) * 95d / ImagePackage.Count); // 计算进度
                progress.Report(value);
            }

            //请求重发分包
            for (int i = 0; i < 3; i++)
            {
                if (stopUpdate)
                {
                    stopUpdate = false;
                    Console.WriteLine("升级停止");
                    return;
                }

                // Up to three E2 requests are made. A reply whose second byte is 0x10 ends the
                // loop, and 0x11 leads to the listed slices being resent. After three rounds the
                // code goes on to E3 regardless.
                spManager.SendcommandUPMCU("E2");
                List<byte> answer2 = spManager.ReadBinaryDataMCU();//应答
                if (answer2.Count > 1 && answer2[1] == 0x10)
                {
                    Console.WriteLine("更新包上传完成");
                    break;//全部上传完成，跳过重发
                }
                updataMCU.ACKStatus(answer2);
                if (answer2.Count > 1 && answer2[1] == 0x11)
                {
                    // answer2[2] is taken as resendNum, and the list is read only when the reply
                    // holds at least 3 + resendNum bytes.
                    int resendNum = answer2[2];
                    if (answer2.Count >= 3 + resendNum)
                    {
                        // Every second byte from index 4 up to, but not including, 3 + resendNum
                        // is read as a packet index. For example, resendNum 6 gives j = 4, 6, 8,
                        // and the Count check (at least 9) keeps answer2[8] in range. Each index
                        // read must be a valid position in ImagePackage.
                        for (int j = 4; j < 3 + resendNum; j += 2)
                        {
                            int resend = answer2[j];
                            Console.WriteLine("重发第" + resend + "包");
                            spManager.SendcommandUPMCU("E1" + (ImagePackage[resend].Length / 2).ToString("X4") + ImagePackage[resend]);
                            spManager.WaitUP();
                        }
                    }
                }
            }

            // A stop requested during the last resend round is still honoured here, before the
            // execute frame goes out.
            if (stopUpdate)
            {
                stopUpdate = false;
                Console.WriteLine("升级停止");
                return;
            }
            //执行更新
            spManager.SendcommandUPMCU("E3");
            Console.WriteLine("执行更新");
            List<byte> answer3 = spManager.ReadBinaryDataMCU();//应答
            updataMCU.ACKStatus(answer3);
            // Only a 0x00 status in the E3 reply sets upgradeSucceeded. The UI thread reads it after
            // the await and clears it, so each run starts with it false.
            if (answer3.Count > 1 && answer3[1] == 0x00)
            {
                upgradeSucceeded = true;
            }
        }

        //通过通信模块的透传给MCU发送升级文件
        private bool UpgradeFile(string strUpgradeFileFullName, IProgress<int> progress)
        {
            // Reads the whole file, then sends it packet by packet through TxUpgradeData_And_RxAck
            // and stops at the first packet that is not acknowledged. ParseImageData advances
            // updata.m_nCurIndex by ref and reports when the data ends.
            Updata updata = new Updata(strUpgradeFileFullName);
            updata.ReadAllBytes_FromFile();

            int nTotalLength = updata.m_lsFileContent.Count;//计算长度
            Console.WriteLine("升级包总长度" + nTotalLength);
            // count is the packet total used for progress. With this arithmetic, 1052 bytes give 2
            // and 1053 give 3. count is a field, so each run overwrites it.
            count = (int)Math.Ceiling(nTotalLength / (double)526);//计算帧总数
            Console.WriteLine("包总数" + count);
            DataPackt dataPkt = new DataPackt();
            int nSeq = 0;
            bool bEof = false;
            while (!bEof)
            {
                //OTA框小块加载，这一部分计算下次拼接包比例
                var value = (int)(nSeq / (double)count * 100);
                progress.Report(value);

                bEof = dataPkt.ParseImageData(updata.m_lsFileContent, ref updata.m_nCurIndex);//数据解析成数据包
                // nSeq++ inside the call makes the log use the zero-based number, while
                // TxUpgradeData_And_RxAck receives the one-based one. The first packet logs 0 and
                // is sent as 1.
                Console.WriteLine("包信息：" + dataPkt.ImageDataPktInfo(nSeq++));

                bool success = TxUpgradeData_And_RxAck(nSeq, dataPkt.m_lsTotalPktData);
                // The last packet counts only when it was acknowledged too.
                if (bEof && success)
                {
                    Console.WriteLine("最后一包升级完成");
                    return true;
                }
                if (!success)
                {
                    Console.WriteLine("发送升级数据过程失败, 升级流程中止!");
                    return false;
                }
                // dataPkt is reused for every packet, so it is cleared before the next parse.
                dataPkt.Clear();
            }
            return true;
        }

        // 通过打包发送升级指令包并等待返回
        private bool TxUpgradeData_And_RxAck(int nSeq, List<byte> lsPktData)
        {
            // Builds one Write command frame from the packet bytes and sends it until a reply both
            // parses and carries the Success status. A null reply, a parse failure or any other
            // status each use up one of three attempts, and false is returned when they run out.
            bool bIsSuccessful = false;

            string strCmdFrame = Protocol.CmdFrame((UInt16)Protocol.m_enCmdType.Write, lsPktData);//CMD = 0x00E3 桌面托盘升级指令

            Console.WriteLine("正在发送第" + nSeq + "包升级数据");
            int nWaitAckCount = 0;
            Protocol protocol = new Protocol();
            bool bParseSuccessful = false;
            // The frame string is built once, and the same string is resent on every attempt.
            while (nWaitAckCount < 3)
            {
                // A stop request clears stopUpdate and returns false at once, which UpgradeFile
                // then treats as a failed packet and ends the run.
                if (stopUpdate)
                {
                    stopUpdate = false;
                    Console.WriteLine("升级停止");
                    return false;
                }
                spManager.SendcommandUP(strCmdFrame);
                List<byte> SerialPortRecv = spManager.ReadBinaryData();
                if (SerialPortRecv != null)
                {
                    bParseSuccessful = protocol.Parse_RetData(SerialPortRecv);
                    if (bParseSuccessful && protocol.m_ucRet_StateCode == (byte)Protocol.m_enCmdStatus.Success)
                    {
                        Console.WriteLine("当前帧信息" + protocol.FrameInfo());
                        bIsSuccessful = true;
                        break;
                    }
                    Console.WriteLine("第" + nSeq + "包升级数据返回ACK失败!失败原因:状态码：" + protocol.m_ucRet_StateCode);
                }
                else
                {
                    Console.WriteLine("未捕获到升级返回，正在重试...");
                }
                nWaitAckCount++;
            }
            return bIsSuccessful;
        }
        //进度条
        private void uiProcessBar2_ValueChanged(object sender, int value)
        {
        }
        // 差选择框中展示文件路径
        private void uiLabel12_Click(object sender, EventArgs e)
        {

        }
        // mcu文件升级
        private void uiButton19_Click_1(object sender, EventArgs e)
        {
            // 设置文件对话框
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Same dialog as uiButton22_Click, but for the MCU file kept in
                // strUpgradeFileFullName1. Only pattern2 is tried and updateMode is not touched.
                openFileDialog.Filter = "BIN files (*.bin)|*.bin";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    uiLabel10.Text = filePath;
                    strUpgradeFileFullName1 = filePath;
                }
            }

            // 解析文件名中的旧版本和新版本号
            if (strUpgradeFileFullName1 != null)
            {
                // 文件名格式：V07.17_V07.18_MCU_v241213.00.bin
                FileInfo fileInfo = new FileInfo(strUpgradeFileFullName1);
                string fileName = fileInfo.Name;
                // With the sample name above, the lazy groups give V07.17, V07.18 and
                // MCU_v241213.00. The label then names MCU_v241213.00 as the device, with current
                // version V07.17 and target V07.18.
                string pattern = @"(.*?)_(.*?)_(.*?)\.bin";
                Match match = Regex.Match(fileName, pattern);

                if (match.Success)
                {
                    Console.WriteLine("[升级包信息]：" +
                        "升级" + match.Groups[3].Value + "设备MCU: 当前版本: " + match.Groups[1].Value + ";目标版本: " + match.Groups[2].Value);
                    uiLabel16.Text = "[升级包信息]：" +
                        "升级" + match.Groups[3].Value + "设备MCU: 当前版本: " + match.Groups[1].Value + ";目标版本: " + match.Groups[2].Value;
                }
                else
                {
                    uiLabel16.Text = "升级包解析失败";
                }
            }
        }
        // MCU升级
        private async void uiButton20_Click(object sender, EventArgs e)
        {
            // Follows the same steps as updateMode 1 in uiButton23_Click, but over spManager2
            // through SendImageMCU2, with uiProcessBar1 and otaOut1.
            if (baudrate == "1200" || baudrate == "2400" || baudrate == "4800")
            {
                DialogResult result =
                MessageBox.Show("当前波特率过低升级时常可能过长（建议选用9600以上波特率），是否继续升级", "警告", MessageBoxButtons.OKCancel);

                if (result == DialogResult.Cancel)
                {
                    return; // 如果用户点击了Cancel，直接返回，不继续执行代码
                }
            }

            DateTime dtStart = DateTime.Now;

            if (strUpgradeFileFullName1 == null)
            {
                MessageBox.Show("请先选择升级文件", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            uiButton20.Text = "升级中";
            uiButton19.Enabled = false;
            uiButton20.Enabled = false;
            // uiButton25 is disabled as well, so its version query cannot run on spManager2 while
            // the worker is sending on it.
            uiButton25.Enabled = false;

            //读取MCU升级包+切片
            UpdataMCU updataMCU = new UpdataMCU();
            string ImagePackageHeader = updataMCU.DataInfoGet(strUpgradeFileFullName1);
            List<String> ImagePackage = updataMCU.ImageCut(strUpgradeFileFullName1);

            var progressIndicator = new Progress<int>(value =>
            {
                uiProcessBar1.Value = value;
            });
            // This runs on a background thread over spManager2. upgradeSucceeded is read after the
            // await.
            await Task.Run(() => SendImageMCU2(ImagePackageHeader, ImagePackage, progressIndicator));
            if (upgradeSucceeded)
            {
                uiProcessBar1.Value = 100;
                upgradeSucceeded = false;
                MessageBox.Show("升级包发送时长" + (DateTime.Now - dtStart), "升级包发送成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                uiButton20.Text = "升级";
                uiButton19.Enabled = true;
                uiButton20.Enabled = true;
                uiButton25.Enabled = true;
                uiSwitch3.Active = false;
                return;
            }
            uiProcessBar1.Value = 0;
            upgradeSucceeded = false;
            // otaOut1 starts timer4, and waitEnabled(true) is called when its 30 ticks end.
            otaOut1("正在恢复版本");
            MessageBox.Show("升级失败", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            uiButton20.Text = "升级";
        }

        private void SendImageMCU2(string ImagePackageHeader, List<string> ImagePackage, IProgress<int> progress)
        {
            // Same exchange as SendImageMCU but on spManager2, with a log line when the header
            // reply stops the run. Both share the stopUpdate and upgradeSucceeded fields.
            UpdataMCU updataMCU = new UpdataMCU();
            //发送更新包头信息
            spManager2.Sendcommand("AT+OTA=1");//置mcu发送vdm透传升级包
            spManager2.ReadLines();
            spManager2.SendcommandUPMCU("E01B" + ImagePackageHeader);//发送更新包头
            List<byte> answer = spManager2.ReadBinaryDataMCU();//应答
            updataMCU.ACKStatus(answer);
            if (answer.Count > 1 && answer[1] != 0x00 && answer[1] != 0x11)
            {
                Console.WriteLine("更新包错误");
                return;
            }
            //发送更新分包
            for (int i = 0; i < ImagePackage.Count; i++)
            {
                if (stopUpdate)
                {
                    stopUpdate = false;
                    Console.WriteLine("升级停止");
                    return;
                }

                spManager2.SendcommandUPMCU("E1" + (ImagePackage[i].Length / 2).ToString("X4") + ImagePackage[i]);
                var value = (int)((i + 1) * 95d / ImagePackage.Count); // 计算进度
                progress.Report(value);
            }


            //请求重发分包
            for (int i = 0; i < 3; i++)
            {
                if (stopUpdate)
                {
                    stopUpdate = false;
                    Console.WriteLine("升级停止");
                    return;
                }

                spManager2.SendcommandUPMCU("E2");
                List<byte> answer2 = spManager2.ReadBinaryDataMCU();//应答
                if (answer2.Count > 1 && answer2[1] == 0x10)
                {
                    Console.WriteLine("更新包上传完成");
                    break;//全部上传完成，跳过重发
                }
                updataMCU.ACKStatus(answer2);
                if (answer2.Count > 1 && answer2[1] == 0x11)
                {
                    int resendNum = answer2[2];
                    if (answer2.Count >= 3 + resendNum)
                    {
                        for (int j = 4; j < 3 + resendNum; j += 2)
                        {
                            int resend = answer2[j];
                            Console.WriteLine("重发第" + resend + "包");
                            spManager2.SendcommandUPMCU("E1" + (ImagePackage[resend].Length / 2).ToString("X4") + ImagePackage[resend]);
                            spManager2.WaitUP();
                        }
                    }
                }
            }

            if (stopUpdate)
            {
                stopUpdate = false;
                Console.WriteLine("升级停止");
                return;
            }
            //执行更新
            spManager2.SendcommandUPMCU("E3");
            Console.WriteLine("执行更新");
            List<byte> answer3 = spManager2.ReadBinaryDataMCU();//应答
            updataMCU.ACKStatus(answer3);
            if (answer3.Count > 1 && answer3[1] == 0x00)
            {
                upgradeSucceeded = true;
            }
        }
        //升级过程终止 OTA编辑面板
        private void uiSymbolLabel1_Click(object sender, EventArgs e)
        {
            // The caption 升级中 set by uiButton23_Click is what marks an upgrade as running here. OK
            // sets stopUpdate, which the worker sees at its next check, so frames already sent
            // stay sent. Otherwise the panel closes and the controls are enabled again.
            if (uiButton23.Text == "升级中")
            {
                DialogResult result =
                    MessageBox.Show("正在升级中，是否需要终止", "终止升级", MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {
                    stopUpdate = true;//终止升级过程
                }
            }
            else
            {
                uiPanel1.Visible = false;
                SetControlsEnabled(true);
                wireControlEnabled(true);
            }
        }
        //OTA编辑面板
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // findVersion runs before the panel shows. If another query is in progress it returns
            // at once and the labels keep their old text, but the panel still opens.
            findVersion();
            this.uiPanel1.Visible = true;
            SetControlsEnabled(false);
            wireControlEnabled(false);
        }
        private void findVersion()
        {
            if (isOperationInProgress)
            {
                return;
            }
            isOperationInProgress = true;
            if (spManager != null)
            {
                spManager.Sendcommand("AT+VER?");
                List<string> SerialPortRecv1 = spManager.Readlines();
                List<string> SerialPortRecv2 = spManager.Readlines();

                // At least four lines are needed across both reads, and each read must hold one.
                // The first line of each read is shown as the MCU and the communication version.
                if ((SerialPortRecv1.Count + SerialPortRecv2.Count) >= 4 && SerialPortRecv1.Count > 0 && SerialPortRecv2.Count > 0)
                {
                    //获取mcu版本号
                    uiLabel11.Text = "当前MCU版本:" + SerialPortRecv1[0];
                    //获取通信模块版本号
                    uiLabel13.Text = "当前通信版本:" + SerialPortRecv2[0];
                }
            }
            // MonitorStart follows the query, as in uiButton4_Click and uiButton3_Click.
            spManager.MonitorStart();
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;  // 恢复标志位为 false
            });
        }
        //等待重启
        private void otaOut(string text1)
        {
            // Starts a 30-tick countdown on timer3. The bar starts at 10 and timer3_Tick adds 3
            // per tick, reaching 100 after 30 ticks, while the OTA entry and uiButton25 stay
            // disabled until then.
            uiLabel12.ForeColor = System.Drawing.Color.Red;
            uiLabel12.Text = text1;
            waitTime = 30;
            uiSymbolButton1.Enabled = false;
            uiButton25.Enabled = false;
            timer3.Start();
            uiProcessBar2.Value = 10;
        }
        //定时器
        private void timer3_Tick(object sender, EventArgs e)
        {
            // When the count reaches zero, the controls come back, the timer stops and
            // spManager.Readlines is called with its result discarded.
            waitTime--;//时间
            uiProcessBar2.Value += 3;
            if (waitTime <= 0)
            {
                //打开OTA和配置
                uiSymbolButton1.Enabled = true;
                uiButton25.Enabled = true;
                timer3.Stop();
                uiLabel12.ForeColor = System.Drawing.Color.Black;
                uiLabel12.Text = "安装成功";//恢复显示
                spManager.Readlines();
            }
        }

        // OTA编辑面板
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            // Toggles uiPanel2, and clicks are ignored while uiButton20 shows 升级中.
            if (uiButton20.Text == "升级中")
            {
                return;
            }
            if (uiPanel2.Visible)
            {
                uiPanel2.Visible = false;
                SetControlsEnabled1(true);
            }
            else
            {
                uiPanel2.Visible = true;
                findVersion2();
                SetControlsEnabled1(false); // 当uiSymbolButton2被点击时，uiPanel2显示
                // This button is enabled again after SetControlsEnabled1(false), so the same
                // button can close the panel.
                uiSymbolButton2.Enabled = true;
            }
        }

        // 查找一个版本
        private void findVersion2()
        {
            // Unlike findVersion, it reads with one ReadLines call, needs at least four lines and
            // shows only the first line as the MCU version.
            if (isOperationInProgress)
            {
                return;
            }
            isOperationInProgress = true;
            spManager2.Sendcommand("AT+VER?");
            List<string> SerialPortRecv1 = spManager2.ReadLines();
            if (SerialPortRecv1.Count >= 4)
            {
                //获取MCU版本号
                uiLabel14.Text = "当前MCU版本" + SerialPortRecv1[0];
            }
            Task.Delay(stopTime).GetAwaiter().OnCompleted(() =>
            {
                isOperationInProgress = false;  // 恢复标志位为 false
            });
        }
        //MCU版本查询
        private void uiButton24_Click(object sender, EventArgs e)
        {
            // findVersion runs synchronously on the UI thread, so the button is disabled for
            // exactly the length of the query. A click inside the stopTime window returns without
            // querying.
            uiButton24.Enabled = false;
            findVersion();
            uiButton24.Enabled = true;
        }
        //通信版本查询
        private void uiButton25_Click(object sender, EventArgs e)
        {
            // Same pattern as uiButton24_Click, over findVersion2 and spManager2.
            uiButton25.Enabled = false;
            findVersion2();
            uiButton25.Enabled = true;
        }

        // MCU升级模块等待重启
        private void otaOut1(string text1)
        {
            // The MCU panel's counterpart of otaOut, using uiLabel16, uiProcessBar1 and timer4,
            // with waitEnabled(false) holding controls until timer4_Tick ends the 30 ticks.
            uiLabel16.ForeColor = System.Drawing.Color.Red;
            uiLabel16.Text = text1;
            waitTime1 = 30;
            timer4.Start();
            waitEnabled(false);
            uiProcessBar1.Value = 10;
        }
        // MCU升级模块定时器
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Same countdown as timer3_Tick: 10 plus 3 per tick reaches 100 when the count hits
            // zero. The end also enables uiSymbolButton2 and discards a spManager2.Readlines
            // result.
            waitTime1--;
            uiProcessBar1.Value += 3;
            if (waitTime1 <= 0)
            {
                //打开OTA和配置
                waitEnabled(true);
                uiSymbolButton2.Enabled = true;
                timer4.Stop();
                uiLabel16.ForeColor = System.Drawing.Color.Black;
                uiLabel16.Text = "安装成功";//恢复显示
                spManager2.Readlines();
            }
        }

        private void uiSymbolLabel2_Click(object sender, EventArgs e)
        {
            // Close control for uiPanel2. It matches uiSymbolLabel1_Click but reads uiButton20's
            // caption, and both set the same stopUpdate flag.
            if (uiButton20.Text == "升级中")
            {
                DialogResult result =
                    MessageBox.Show("正在升级中，是否需要终止", "终止升级", MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {
                    stopUpdate = true;//终止升级过程
                }
            }
            else
            {
                uiPanel2.Visible = false;
                SetControlsEnabled1(true);
                waitEnabled(true);
            }
        }


        /// <summary>
        /// Disposes the designer component container only on an explicit Dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
