/*
 * Drives a serial link that carries text lines, hex-encoded binary commands and AT+SEND wrappers.
 * Ports open from the same positional settings list as SerialPortManager. Replies come either from
 * polling read methods or, after Monitoring(true), from DataReceivedHandler. That handler gathers
 * bytes until 50 ms pass with none, then sorts them into a +NNMI notification, a binary
 * address/noise/data packet or plain text. It reports the result through AddrNoiseTranslateEvent
 * and DataReceivedEvent. Nothing in the class sets responseReceivedEvent, so its waits are plain
 * pauses.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Setting_Management;
/// <summary>
/// 串口管理类
/// </summary>
public class SerialPortManager5603
{
    /// <summary>
    /// 串口对象
    /// </summary>
    public SerialPort serialPort;

    /// <summary>
    /// 等待响应
    /// </summary>
    private AutoResetEvent responseReceivedEvent = new AutoResetEvent(false);

    /// <summary>
    /// 等待响应
    /// </summary>
    public int ReadTimeout { get; set; } = 200;

    /// <summary>
    /// 等待响应
    /// </summary>
    public int HEXTimeout { get; set; } = 0;

    /// <summary>
    /// 波特率
    /// </summary>
    public int baudRate;

    /// <summary>
    /// 判断串口是否连接上
    /// </summary>
    /// <returns></returns>
    public bool SeriesPortsIsOpen()
    {
        return (serialPort != null && serialPort.IsOpen);
    }


    #region 操作串口
    /// <summary>
    /// 开启串口
    /// </summary>
    public void OpenPort(List<string> serialSettings)
    {
        // 获取参数 无需校验
        string      portName = serialSettings[0];
        // OpenPort leaves the baudRate field unchanged; only FindPort stores the rate there.
        int         baudRate = Convert.ToInt32(serialSettings[1]);
        int         dataBits = Convert.ToInt32(serialSettings[2]);
        // Enum.Parse accepts names or numeric values, and "1.5" is neither, hence the mapping. A
        // bad entry throws before the try.
        StopBits    stopBits = (StopBits)   Enum.Parse(typeof(StopBits), serialSettings[3] == "1.5" ? "OnePointFive" : serialSettings[3]);
        Parity      parity   = (Parity)     Enum.Parse(typeof(Parity),   serialSettings[4]);
        // 打开串口
        try
        {
            serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            serialPort.Open();
            // Neither open method sets ReadTimeout back to 200.
            if (baudRate == 1200 || baudRate == 2400) { ReadTimeout = 400; }
        }
        catch (System.IO.IOException)
        {
            // 串口已被其他程序打开 
            MessageBox.Show("串口已被其他程序打开！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (UnauthorizedAccessException)
        {
            // 或者访问被拒绝
            MessageBox.Show("对端口" + portName + "的访问被拒绝。请检查权限或是否已被其他程序占用。",
                "访问被拒绝", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }

    /// <summary>
    /// 错误信息属性
    /// </summary>
    public string LastError { get; private set; }

    /// <summary>
    /// 寻找可用的端口
    /// </summary>
    public void FindPort(List<string> serialSettings)
    {

        string       portName = serialSettings[0];
        // Failures are recorded in LastError, which a later successful open does not clear.
        baudRate              = Convert.ToInt32(serialSettings[1]);
        int          dataBits = Convert.ToInt32(serialSettings[2]);
        // As in OpenPort, "1.5" is mapped to the OnePointFive name.
        StopBits     stopBits = (StopBits)   Enum.Parse(typeof(StopBits),  serialSettings[3] == "1.5" ? "OnePointFive" : serialSettings[3]);
        Parity       parity   = (Parity)     Enum.Parse(typeof(Parity),    serialSettings[4]);
        // 初始化串口对象
        serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
        //如果为1200或2400波特率，则写入过程可能较长，设置为400ms
        if (baudRate == 1200 || baudRate == 2400)
        {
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
        if (SeriesPortsIsOpen())
        {
            serialPort.Close();
        }
    }
    #endregion

    #region 发送指令包

    /// <summary>
    /// 发送指令
    /// </summary>
    /// <param name="command"></param>
    public void Sendcommand(string command)
    {
        responseReceivedEvent.Reset();
        if (serialPort != null && serialPort.IsOpen)
        {
            // The monitoring handler stays attached here, so with Monitoring(true) active,
            // DataReceivedHandler may take the reply before a read method sees it.
            serialPort.Write(command + "\r\n");
            Console.WriteLine("Command Sent:" + command);
            responseReceivedEvent.WaitOne(ReadTimeout);
        }
    }

    /// <summary>
    /// 发送HEX命令
    /// </summary>
    /// <param name="command"></param>
    public void SendcommandDL(string command)
    {
        // With the default HEXTimeout of 0, WaitOne returns at once, so there is no pause after
        // the write.
        responseReceivedEvent.Reset();
        if (serialPort != null && serialPort.IsOpen)
        {
            byte[] data = Enumerable.Range(0, command.Length / 2).Select(x => Convert.ToByte(command.Substring(x * 2, 2), 16)).ToArray();
            serialPort.Write(data, 0, data.Length);
            Console.WriteLine("Command Sent:" + command);
            responseReceivedEvent.WaitOne(HEXTimeout); //发送命令后最多等待HEXTimeout的时长
        }
    }


    /// <summary>
    /// 发送升级指令
    /// </summary>
    /// <param name="command"></param>
    public void SendcommandUP(string command)
    {
        responseReceivedEvent.Reset();
        if (serialPort != null && serialPort.IsOpen)
        {
            //不需要响应
            //将发送的hex字符串转化为byte
            byte[] data = Enumerable.Range(0, command.Length / 2).Select(x => Convert.ToByte(command.Substring(x * 2, 2), 16)).ToArray();
            // The converted bytes are written with no pause.
            serialPort.Write(data, 0, data.Length);
            Console.WriteLine("Command Sent:" + command);
        }
    }

    public void SendcomandAT(string add , string command)
    {
        // length counts the bytes the hex payload stands for. For example, add "5" and command
        // "0A0B0C" send AT+SEND=5,3,0A0B0C. No pause follows.
        int length = command.Length / 2;

        responseReceivedEvent.Reset();
        if (serialPort != null && serialPort.IsOpen)
        {
            // The line already ends with "\r\n", so Write is used and no NewLine is added.
            serialPort.Write("AT+SEND="+ add +","+ length.ToString() + "," + command + "\r\n");
            Console.WriteLine("AT+SEND="+add+ "," + length.ToString()+ ","+ command);
        }
    }

    /// <summary>
    /// Same as SendcommandDL but with a fixed 200 ms pause.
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


    public void Wait(int readTimeout)
    {
        // A plain pause of readTimeout milliseconds.
        responseReceivedEvent.WaitOne(readTimeout);
    }

    #endregion

    #region 响应模式


    /// <summary>
    /// 传递解析后的数据
    /// </summary>
    public event AddrNoiseTranslate AddrNoiseTranslateEvent;

    /// <summary>
    ///    返回读到的一行字符
    /// </summary>
    /// <returns></returns>
    public string Readline()
    {
        // Only null is checked, so on a closed port ReadLine throws and the caller gets an "ERROR:
        // " text. A timeout gives "TIME OUT". No status is kept, so device text and these messages
        // differ only by content.
        if (serialPort != null)
        {
            string receivedText = null;
            try
            {
                serialPort.ReadTimeout = ReadTimeout;      // 串口 读功能     
                receivedText = serialPort.ReadLine();      // 读串口
                Console.WriteLine(receivedText);  //控制台输出读到的
            }
            catch (TimeoutException)                   //超时 错位 其他的错误属于未处理的异常
            {
                if (receivedText == null)
                {
                    receivedText = "TIME OUT";
                }

            }
            catch (Exception e)
            {
                Console.WriteLine("Error reading from serial port: " + e.Message);
                receivedText = "ERROR: " + e.Message;
            }
            return receivedText;                        //返回读到 的
        }
        else
        {
            return "Serialport not connected";
        }
    }

    /// <summary>
    /// 返回多行字符
    /// </summary>
    /// <returns></returns>
    public List<string> Readlines()
    {
        // Stops at a line containing OK or ERROR (substring match), at a read failure or when
        // nothing is left. It raises no events and returns an empty list when the port is closed
        // or idle.
        List<string> strings = new List<string>();
        if (SeriesPortsIsOpen())
        {
            serialPort.ReadTimeout = ReadTimeout;
            while (serialPort.BytesToRead > 0)
            {
                try
                {
                    string line = serialPort.ReadLine();
                    strings.Add(line);
                    Console.WriteLine(line);
                    if (line.Contains("OK") || line.Contains("ERROR"))
                    {
                        break;
                    }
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


    /// <summary>
    /// 读取小数据集合的字节值，读取一个字符一个，时间快， 但如果读取大量数据容易丢失
    /// </summary>
    /// <returns></returns>
    public List<byte> ReadBinaryData()
    {
        // Same 4000 ms poll and 9-byte early return as SerialPortManager.ReadBinaryData, preceded
        // by a 10 ms pause.
        List<byte> bytes = new List<byte>();
        if (SeriesPortsIsOpen())
        {
            Wait(10); //在监听前等待10ms，以便部分返回数据能够被om.DataReceivedEvent处理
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
        /// Example: chunks at 20 ms and 35 ms end the loop at the first idle check after 135 ms.
        /// With no data at all, an empty list comes back after 2000 ms.
        /// </summary>
        public List<byte> ReadBinaryDataMCU()
    {
        List<byte> bytes = new List<byte>();
        if (SeriesPortsIsOpen())
        {

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            long lastDataReceivedTime = 0;

            while (stopwatch.ElapsedMilliseconds < 2000)
            {

                if (serialPort.BytesToRead > 0)
                {

                    int bytesToRead = serialPort.BytesToRead;
                    byte[] buffer = new byte[bytesToRead];
                    int bytesRead = serialPort.Read(buffer, 0, bytesToRead);

                    if (bytesRead > 0)
                    {
                        bytes.AddRange(buffer);

                        Console.WriteLine("接收数据：" + BitConverter.ToString(buffer));

                        lastDataReceivedTime = stopwatch.ElapsedMilliseconds;
                    }
                }
                else
                {
                    // 如果已经接收到数据并且距离上次接收时间超过100ms则跳出循环
                    if (bytes.Count > 0 && stopwatch.ElapsedMilliseconds - lastDataReceivedTime > 100)
                    {
                        Console.WriteLine("接收结束");
                        break;
                    }
                    Thread.Sleep(5);
                }
            }

            stopwatch.Stop();
        }

        return bytes;
    }

    /// <summary>
    /// 开启串口监控
    /// </summary>
    /// <param name="shouldMonitor"></param>
    public void Monitoring(bool shouldMonitor)   //开启串口连续监测
    {
        // Does nothing while the port is closed. Calling it with true twice attaches the handler
        // twice.
        if (serialPort != null && serialPort.IsOpen)
        {

            if (shouldMonitor)
            {
                serialPort.DataReceived += DataReceivedHandler;
            }
            else
            {
                serialPort.DataReceived -= DataReceivedHandler;
            }
        }
    }

    /// <summary>
    /// All three arguments are text. The plain-text case passes null for the address and noise.
    /// </summary>
    public delegate void AddrNoiseTranslate(string addr, string noise, string data);

    public event DataReceivedDelegate DataReceivedEvent;

    public delegate void DataReceivedDelegate(string data);

    /// <summary>
    /// Runs on SerialPort's event thread, so both events reach subscribers off the UI thread. The
    /// handler blocks that thread until reception goes quiet, merging a burst of bytes into one
    /// message.
    /// </summary>
    private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
    {
        List<byte> bytes = new List<byte>();

        // The 50 ms idle window starts here and again at each Restart, so the loop also ends when
        // no data arrives.
        Stopwatch stopwatch = Stopwatch.StartNew();
        while (stopwatch.ElapsedMilliseconds < 50 || serialPort.BytesToRead > 0)
        {
            if (serialPort.BytesToRead > 0)
            {
                int bytesToRead = serialPort.BytesToRead;
                byte[] buffer = new byte[bytesToRead];
                int bytesRead = serialPort.Read(buffer, 0, bytesToRead);

                if (bytesRead > 0)
                {
                    bytes.AddRange(buffer);
                    // Example: chunks read at 0 ms and 30 ms keep the loop running until about 80
                    // ms.
                    stopwatch.Restart(); // 重置计时器，避免在数据流稳定时过早超时
                }
            }
            Thread.Sleep(5); // 等待5毫秒查看数据
        }
        stopwatch.Stop();


        // Encoding.Default depends on the runtime and system, so bytes outside ASCII may decode
        // differently between machines.
        string byteString = Encoding.Default.GetString(bytes.ToArray());
        // Substring(6) drops "+NNMI" and the one character after it. Example:
        // "+NNMI:12,5,0A0B,-80" gives parts 12, 5, 0A0B and -80. The address is then "12", the
        // payload is parts[2] and the noise is the last field, which keeps any trailing line end.
        // With fewer than three comma fields, no event is raised.
        if (byteString.StartsWith("+NNMI"))
        {
            string[] splitStr = byteString.Split(',');
            if (splitStr.Length >= 3) //确保数组长度足够
            {
                var parts = byteString.Substring(6).Split(',');
                Console.WriteLine("源地址: " + parts[0]);
                Console.WriteLine("底噪: " + parts[parts.Length - 1]);
                // This decodes the payload hex two digits at a time, so "4142" becomes "AB". A
                // payload of odd length or with non-hex text is passed on as it came.
                string translatedData;
                try
                {
                    translatedData = Encoding.Default.GetString(Enumerable.Range(0, parts[2].Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(parts[2].Substring(x, 2), 16)).ToArray());
                }
                catch (Exception)
                {
                    translatedData = parts[2];
                }
                Console.WriteLine("数据" + translatedData);
                AddrNoiseTranslateEvent?.Invoke(parts[0], parts[parts.Length - 1], translatedData);
                    // DataReceivedEvent gets the undecoded text, after AddrNoiseTranslateEvent.
                    DataReceivedEvent?.Invoke(byteString);
            }
        }
        else if (bytes.Count >= 3 && IsBinaryData(bytes.ToArray(), 3)) //判断前三个字节是否属于特定范围
        {
            // This branch is taken when any of the first three bytes falls outside printable
            // ASCII. Bytes 0 and 1 form a big-endian address and byte 2 a signed noise value, so
            // 01 02 B0 gives address 258 and noise -80. The remaining bytes decode as text, and
            // DataReceivedEvent gets spaced hex first.
            string receivedText = BitConverter.ToString(bytes.ToArray()).Replace("-", " ");
            DataReceivedEvent?.Invoke(receivedText);
            byte[] receivedBytes = bytes.ToArray();
            int address = (receivedBytes[0] << 8) + receivedBytes[1]; // 无符号短整数
            sbyte noise = (sbyte)receivedBytes[2]; // 有符号字节
            Console.WriteLine("源地址: " + address.ToString());
            Console.WriteLine("底噪: " + noise.ToString());
            string data = Encoding.Default.GetString(bytes.ToArray(), 3, bytes.Count - 3);
            Console.WriteLine("数据: " + data);
            AddrNoiseTranslateEvent?.Invoke(address.ToString(), noise.ToString(), data);
        }
        else
        {
            // Fewer than three bytes, including an empty read, also land here.
            string receivedText = Encoding.Default.GetString(bytes.ToArray());
            Console.WriteLine("数据: " + receivedText);
            // 处理或显示接收到的数据
            AddrNoiseTranslateEvent?.Invoke(null, null, receivedText);
            DataReceivedEvent?.Invoke(receivedText);

        }

    }

    /// <summary>
    /// 用于判断的函数
    /// </summary>
    /// <param name="data"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    private bool IsBinaryData(byte[] data, int length)
    {
        // Returns true at the first byte outside 0x20 to 0x7E. The caller checks bytes.Count
        // first, since data must hold at least length bytes.
        for (int i = 0; i < length; i++)
        {
            if (data[i] < 0x20 || data[i] > 0x7E) // ASCII可打印字符范围
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 清除串口缓存
    /// </summary>
    public void Clear()
    {
        // Drops both unread input and unsent output. With no port or a closed one, it does
        // nothing.
        if (serialPort != null)
        {
            if (SeriesPortsIsOpen())
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
            }
        }
    }

    #endregion

}
