/*
 * Wraps a SerialPort for text commands and hex-encoded binary commands. OpenPort and FindPort
 * build the port from a positional settings list. The send methods write the command and then
 * pause on responseReceivedEvent. Nothing in this class sets that event, so each wait runs its
 * full timeout. Replies are fetched by the read methods, which detach the monitoring handler first
 * and record an outcome in lastStatusCode. MonitorStart attaches DataReceivedHandler instead,
 * which forwards incoming text through OnDataReceived only while Form3 is open.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Setting_Management;

/// <summary>
/// 串口管理类
/// </summary>
public class SerialPortManager
{
    /// <summary>
    /// 串口对象
    /// </summary>
    public SerialPort serialPort;

    /// <summary>
    /// 波特率
    /// </summary>
    public int baudRate;
    /// <summary>
    /// 定义等待响应
    /// </summary>
    private AutoResetEvent responseReceivedEvent = new AutoResetEvent(false);

    /// <summary>
    /// 读取超时时间
    /// </summary>
    public int ReadTimeout { get; set; } = 200;
    // 串口状态
    /// <summary>
    /// 判断串口是否已打开
    /// </summary>
    /// <returns></returns>
    public bool SeriesPortsIsOpen()
    {
        // 串口没打开
        if (serialPort == null || !serialPort.IsOpen)
        {
            return false;
        }

        // 串口已经打开
        else
        {
            return true;
        }
    }

        /// <summary>
        /// 0 means the port was closed at the last read, 1 that text was read, and 2 that Readline
        /// failed with nothing read. Some read methods leave this value unchanged.
        /// </summary>
        private int lastStatusCode = 0; // 初始化为0，表示无操作

    /// <summary>
    /// 获取处理报文最后的状态码
    /// </summary>
    /// <returns></returns>
    public int GetLastStatusCode()
    {
        return lastStatusCode;
    }

    #region 关闭/打开串口

    /// <summary>
    /// 开始串口
    /// </summary>
    public void OpenPort(List<string> serialSettings)
    {
        // 获取参数
        string  portName    = serialSettings[0];
        // Settings are read by position: port name, baud rate, data bits, stop bits and parity.
        // The enum entries take names such as One or Even, or their numeric values. Parsing
        // happens before the try, so a bad entry throws to the caller instead of showing a dialog.
        int     baudRate    = Convert.ToInt32(serialSettings[1]);
        this.baudRate       = baudRate;       // 波特率
        int     dataBits    = Convert.ToInt32(serialSettings[2]);
        StopBits  stopBits  = (StopBits)    Enum.Parse(typeof(StopBits),  serialSettings[3]);
        Parity    parity    = (Parity)      Enum.Parse(typeof(Parity),    serialSettings[4]);
        // 打开串口
        try
        {
            // If Open throws, the field still holds the new unopened port, so SeriesPortsIsOpen
            // reports false.
            serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            serialPort.Open();
    
            // Neither open method restores 200, so a later open at a faster rate keeps the raised
            // value.
            if (baudRate == 1200 || baudRate == 2400){ReadTimeout = 1000;}
        }
        catch (System.IO.IOException)
        {
            // 串口已被其他程序打开 
            MessageBox.Show("串口已被其他程序打开！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }
        catch (UnauthorizedAccessException)
        {
            // 或者访问被拒绝
            MessageBox.Show("对端口" + portName + "的访问被拒绝。请检查权限或是否已被其他程序占用。","访问被拒绝",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// 获取最后一次错误信息
    /// </summary>
    // 错误信息属性
    public string LastError { get; private set; }

    /// <summary>
    /// 寻找可用的端口
    /// </summary>
    public void FindPort(List<string> serialSettings)
    {
        // 获取参数
        string    portName = serialSettings[0];
        // FindPort records open failures in LastError instead of showing them. A successful open
        // does not clear LastError, so it may describe an earlier attempt.
        baudRate           = Convert.ToInt32(serialSettings[1]);
        int       dataBits = Convert.ToInt32(serialSettings[2]);
        StopBits  stopBits = (StopBits) Enum.Parse(typeof(StopBits), serialSettings[3]);
        Parity    parity   = (Parity)   Enum.Parse(typeof(Parity),   serialSettings[4]);

        // 初始化串口对象
        serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);

        //如果为1200或2400波特率，则写入过程可能较长，设置为400ms
        if (baudRate == 1200 || baudRate == 2400 )
        {
            // Each line read sets the port's timeout from this property.
            ReadTimeout = 400;
        }
        try
        {
            // 打开串口
            serialPort.Open();
        }
        catch (Exception ex)
        {
            LastError = "打开串口时发生错误：" + ex.Message;
        }
    }

    /// <summary>
    /// 关闭串口
    /// </summary>
    public void ClosePort()
    {
        // 串口已打开
        if (SeriesPortsIsOpen())
        {
            
            // The SerialPort object stays in the field, so later checks find it closed rather than
            // null.
            serialPort.Close();

        }
    }

    

    #endregion

    #region 发送指令包

    /// <summary>
    /// 传递发送指令
    /// </summary>
    public event CommandSentDelegate OnCommandSent;

    /// <summary>
    /// 发送指令
    /// </summary>
    /// <param name="command"></param>
    public void Sendcommand(string command)
    {
        responseReceivedEvent.Reset();

        if (serialPort != null && serialPort.IsOpen)
        {
           
            // Removing the handler keeps the reply in the buffer for the read methods. Removing a
            // handler that is not attached does nothing, and monitoring stays off until
            // MonitorStart is called again.
            serialPort.DataReceived -= DataReceivedHandler;
            serialPort.Write(command + "\r\n");
            // OnCommandSent runs after the write, on the caller's thread.
            OnCommandSent?.Invoke(command);
            Console.WriteLine("Command Sent:" + command);

            // The delay is ReadTimeout: 200 ms by default, or 1000 ms after opening at 1200 or
            // 2400 baud (400 ms after FindPort at those rates).
            responseReceivedEvent.WaitOne(ReadTimeout);
            
           
        }
        else
        {
            // With no open port, nothing is sent and no pause is taken.
            Console.WriteLine("Send ERROR");
        }
    }

    /// <summary>
    /// 发送升级指令
    /// </summary>
    /// <param name="command"></param>
    public void SendcommandUP(string command)
    {
        responseReceivedEvent.Reset();
        // The hex text becomes bytes two digits at a time, so "E000" gives 0xE0, 0x00. An odd last
        // digit is dropped by the halving, and a non-hex pair throws FormatException before
        // anything is written.
        if (serialPort != null && serialPort.IsOpen)
        {
            //将发送的hex字符串转化为byte
            byte[] data = Enumerable.Range(0, command.Length / 2).Select(x => Convert.ToByte(command.Substring(x * 2, 2), 16)).ToArray();
            serialPort.Write(data, 0, data.Length);
            Console.WriteLine("Command Sent:" + command);
            responseReceivedEvent.WaitOne(10); //发送命令后最多等待10ms
        }
    }

    /// <summary>
    /// Same conversion as SendcommandUP, but with a 200 ms pause.
    /// </summary>
    public void SendcommandUPMCU(string command)
    {
        responseReceivedEvent.Reset();
        if (serialPort != null && serialPort.IsOpen)
        {
            byte[] data = Enumerable.Range(0, command.Length / 2).Select(x => Convert.ToByte(command.Substring(x * 2, 2), 16)).ToArray();
            serialPort.Write(data, 0, data.Length);
            Console.WriteLine("Command Sent:" + command);
            responseReceivedEvent.WaitOne(200);
        }
    }

        

    #endregion

    #region 响应模式

    /// <summary>
    /// 等待ReadTimeout时间
    /// </summary>
    public void Wait()
    {
        // Pauses for ReadTimeout; WaitUP pauses a fixed 1000 ms.
        responseReceivedEvent.WaitOne(ReadTimeout);
    }
    public void WaitUP()
    {
        responseReceivedEvent.WaitOne(1000);
    }


    /// <summary>
    ///    返回读到的一行字符
    /// </summary>
    /// <returns></returns>
    public string Readline()
    {
        if (serialPort != null && serialPort.IsOpen)
        {
            // Detaching first stops DataReceivedHandler's ReadExisting from taking the line being
            // read.
            serialPort.DataReceived -= DataReceivedHandler;
            string receivedText = null;
            try
            {
                // ReadLine stops at the port's default NewLine, "\n", so a reply ending in "\r\n"
                // keeps its "\r".
                serialPort.ReadTimeout = ReadTimeout;      // 串口 读功能     
                receivedText = serialPort.ReadLine();      // 读串口
                Console.WriteLine(receivedText);  //控制台输出读到的
                OnDataReceived?.Invoke(receivedText);//传递接收结果

                lastStatusCode = 1;
            
                return receivedText;                        //返回读到 的
            
            }
            catch (System.Exception )                   //除了超时 错位 其他的错误属于未处理的异常
            {
                // receivedText is non-null here only when the exception came after ReadLine
                // returned, for example from an OnDataReceived subscriber. A timeout leaves it
                // null and gives status 2.
                if (receivedText == null)
                {
                    lastStatusCode = 2;
                    return "未经处理的异常";
                }
                else
                {
                    lastStatusCode = 1;
                    Console.WriteLine(receivedText);
                    return receivedText;
                } // 超时可能代表问题成功执行，因为返回指令可能本身就是空指令

            }
        }
        else
        {
            // The returned text is a message, not device data, so GetLastStatusCode is what tells
            // the cases apart.
            lastStatusCode = 0;
            return "Serialport not connected";
        }
    }


    /// <summary>
    /// 读串口所有发来的返回值，直到发来ok或error。如果不满足此条件，等待ReadTimeout后读出返回值
    /// </summary>
    /// <returns></returns>
    public string ReadToEndSignal()
    {
        if (serialPort == null || !serialPort.IsOpen)
        {
            lastStatusCode = 0;
            return "Serialport not connected";
        }

        // 取消串口监测事件
        serialPort.DataReceived -= DataReceivedHandler;
        // ReadLine waits at most ReadTimeout for a line end, as in Readline.
        serialPort.ReadTimeout = ReadTimeout;

        // 修改标志，表示正在读取串口
        readFinish = 0;

        // 初始化StringBuilder，避免在循环内创建新实例
        var stringBuilder = new StringBuilder();

        // 接收到串口中所有内容
        while (serialPort.BytesToRead > 0)
        {
            // The loop runs only while bytes are already waiting, so a call made before the reply
            // arrives returns an empty string at once. A read timeout or error ends it with the
            // lines gathered so far.
            try
            {
                string receivedText = serialPort.ReadLine();
                stringBuilder.AppendLine(receivedText);
                OnDataReceived?.Invoke(receivedText);
                Console.WriteLine(receivedText);

                // 仅在收到"OK"或"ERROR"时结束循环
                if (receivedText.Contains("OK") || receivedText.Contains("ERROR"))
                {
                    // The test is a substring match, so a line such as one containing "TOKEN" also
                    // stops the read.
                    break;
                }
            }
            catch (Exception)
            {
                // 出现异常，终止读取
                break;
            }
        }

        // 设置标志，通知已经结束串口读取
        readFinish = 1;

        // AppendLine puts Environment.NewLine after each line. lastStatusCode changes only in the
        // closed-port case.
        return stringBuilder.ToString();
    }



    /// <summary>
    /// 返回多行字符
    /// </summary>
    /// <returns></returns>
    public List<string> Readlines()
    {
        //取消串口监测事件
        if (serialPort != null) serialPort.DataReceived -= DataReceivedHandler;
        // The handler is detached even when the port is closed. Status 1 is set only if at least
        // one line was read, so an open but idle port leaves the status as it was.
        List<string> receivedList = new List<string>();
        if (SeriesPortsIsOpen())
        {
            serialPort.ReadTimeout = ReadTimeout;
            //接收到串口中所有内容
            while(serialPort.BytesToRead > 0)
            {
                
                try
                {
                   //添加一行内容
                    string receivedText = serialPort.ReadLine();
                    receivedList.Add(receivedText);
                    OnDataReceived?.Invoke(receivedText);//传递接收结果
                    Console.WriteLine(receivedText);
                    //接收到OK或 ERROR停止读取
                    if (receivedText.Contains("OK") || receivedText.Contains("ERROR"))
                    {
                        break;
                    } 

                }catch (Exception)
                {
                    break;
                }
            }
            if (receivedList.Count > 0)
            {
                lastStatusCode = 1;
            }

            return receivedList;
        }
        else
        {
            lastStatusCode = 0;
            return receivedList;
        }
    }

    public List<string> ReadLines()
    {
        // ReadLines pauses for ReadTimeout first, then reads every waiting line without stopping
        // at OK or ERROR. It raises no events, leaves lastStatusCode unchanged and does not detach
        // the monitoring handler.
        Wait();
        List<string> strings = new List<string>();
        if (SeriesPortsIsOpen())
        {
            serialPort.ReadTimeout = ReadTimeout;
            while (serialPort.BytesToRead >0)
            {
                try
                {
                    string receivedText = serialPort.ReadLine();
                    strings.Add(receivedText);
                    Console.WriteLine(receivedText);
                }
                catch (Exception)
                {
                    break;
                }
            }
            return strings;
        }
        else
        {
            return strings;
        }
    }

    public List<byte> ReadBinaryDataMCU()
    {
        // After the pause, this collects whatever arrives during a fixed 400 ms window and never
        // returns early.
        Wait();
        List<byte> bytes = new List<byte>();
        if (SeriesPortsIsOpen())
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            while (stopwatch.ElapsedMilliseconds < 400)
            {   
                if (serialPort.BytesToRead > 0)
                {
                    Console.WriteLine("开始接收数据");
                    int bytesToRead = serialPort.BytesToRead;
                    byte[] buffer = new byte[bytesToRead];
                    int bytesRead = serialPort.Read(buffer, 0, bytesToRead);

                    if (bytesRead > 0)
                    {
                        bytes.AddRange(buffer);
                        Console.WriteLine("接收数据："+BitConverter.ToString(buffer));
                    }
                }
                else
                {
                    Thread.Sleep(5); // 等待5毫秒查看数据
                }


            }
            stopwatch.Stop();
        }
    return bytes;
    }

    /// <summary>
    /// 循环监测串口是否有数据返回
    /// </summary>
    /// <returns></returns>
    public List<byte> ReadBinaryData()
    {
        
        // Returns as soon as 9 or more bytes are held. A chunk is kept whole, so the result can
        // exceed 9 bytes, and fewer than 9 means the 4000 ms ran out.
        List<byte> bytes = new List<byte>();
        if (SeriesPortsIsOpen())
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            while (stopwatch.ElapsedMilliseconds < 4000)
            {
                if (serialPort.BytesToRead > 0)
                {
                    Console.WriteLine("监测到数据返回");
                    int bytesToRead = serialPort.BytesToRead;
                    byte[] buffer = new byte[bytesToRead];
                    int bytesRead = serialPort.Read(buffer, 0, bytesToRead);

                    if (bytesRead > 0)
                    {
                        bytes.AddRange(buffer);
                        Console.WriteLine(BitConverter.ToString(buffer));
                    }
                    if (bytes.Count >= 9) //返回从机数据包最小9个字节
                    {
                        return bytes;
                    }
                }
                else
                {
                    Thread.Sleep(5); // 等待5毫秒查看数据
                }
            }
            stopwatch.Stop();
            Console.WriteLine("返回监测结束");
        }
        return bytes;
    }

    /// <summary>
    /// 开启串口监控
    /// </summary>
    public void MonitorStart()
    {
        // Calling this twice attaches the handler twice, and each MonitorStop removes only one
        // copy.
        serialPort.DataReceived += DataReceivedHandler;
    }

    /// <summary>
    /// 结束串口监控
    /// </summary>
    public void MonitorStop()
    {
        serialPort.DataReceived -= DataReceivedHandler;
    }

    /// <summary>
    /// 数据接收事件，用于监控异步
    /// </summary>
    public event DataReceivedDelegate OnDataReceived;

    /// <summary>
    /// 串口监控事件处理函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
    {
        
            // 获取串口对象
            if (Form3.IsForm3Open)
            {
                // 读取数据
                string receivedText = null;
                // SerialPort raises DataReceived on its own worker thread, so OnDataReceived
                // subscribers run off the UI thread. ReadExisting may return part of a line or
                // several lines.
                try
                {
                    // 读取串口
                    receivedText = serialPort.ReadExisting();

                if (!string.IsNullOrEmpty(receivedText))
                    {
                        OnDataReceived?.Invoke(receivedText); //传递接收结果
                        Console.WriteLine(receivedText);

                    }
                }
                catch (TimeoutException)
                {
                    // 超时可能代表问题成功执行，因为返回指令可能本身就是空指令
                }

            }
            else
            {
                // With Form3 closed, the bytes stay in the input buffer for the read methods.
                return;
            }
        
    }

    /// <summary>
    /// 定义对名为 DataReceived 的成员进行访问限制
    /// </summary>
    public event System.IO.Ports.SerialDataReceivedEventHandler DataReceived
    {
        // Subscriptions go straight to the current serialPort and are dropped when there is none.
        // Handlers stay on the old object when OpenPort or FindPort creates a new SerialPort.
        add
        {
            // 这里调用存储在对象字段中的 Serial 对象的 DataReceived 事件
            if (serialPort != null)
            {
                serialPort.DataReceived += value;
            }
        }
        remove
        {
            // 这里从存储在该类的一对象字段中的 Serial 对象中删除事件处理程序
            if (serialPort != null)
            {
                serialPort.DataReceived -= value;
            }
        }
    }
    #endregion
    #region 串口事件
    /// <summary>
    /// ReadToEndSignal sets this to 0 while it reads and back to 1 before returning.
    /// </summary>
    public int readFinish = 1; //是否终止读取串口1表示可以读取

    // 一个表示指令发送委托的内部类
    public delegate void CommandSentDelegate(string command);

    // 一个表示串口数据接收委托的内部类
    public delegate void DataReceivedDelegate(string data);
    #endregion

}
