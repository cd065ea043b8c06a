// Stand-in for the radio gateway and the downlink radio module: a pseudo-terminal linked under a
// serial port name, answering the AT commands and upgrade frames of shared/device-protocol.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class StandInDevice : IDisposable
    {
        private static readonly int[] Bauds = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        // Link settings of the device itself: a command sent at other settings is ignored.
        public int Baud = 9600;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.One;

        public string Eui = "70B3D5E75E0012AB";
        public string Mode = "1";
        public string McuVersion = "1.2.3";
        public string ModuleVersion = "07.18";
        public string Join = "joined";
        public int HardwareType = 10;

        // State changed by commands; AT+DEF brings back the defaults.
        public string[] Rs232 = { "9600", "N", "1" };
        public string[] Rs485 = { "9600", "N", "1" };
        public int DownlinkTenthsMHz = 5003;
        public string Rate = "0.25";
        public readonly List<string> Terminals = new List<string>();
        public readonly List<string> Commands = new List<string>();

        private enum Frames { None, Mcu, Module }

        private Frames frames;
        private int master = -1, slave = -1;
        private Thread reader;
        private volatile bool stopped;
        private readonly List<byte> input = new List<byte>();
        private byte[] mcuHeader;
        private string mcuTarget;
        private readonly Dictionary<int, byte[]> mcuPackets = new Dictionary<int, byte[]>();
        private readonly List<byte> moduleImage = new List<byte>();
        private byte[] moduleMd5;

        public string PortName { get; private set; }

        /// <summary>
        /// Makes the pseudo-terminal, links it under portName (e.g. /dev/ttyUSB0) and answers until disposed.
        /// </summary>
        public void Start(string portName)
        {
            var name = new byte[128];
            if (openpty(out master, out slave, name, IntPtr.Zero, IntPtr.Zero) != 0)
                throw new InvalidOperationException("openpty failed");
            var termios = new byte[128];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            cfsetspeed(termios, SpeedCode(Baud));
            tcsetattr(slave, 0, termios);
            if (readlink(portName, new byte[256], (IntPtr)256).ToInt64() >= 0)
                unlink(portName);
            if (symlink(Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0)), portName) != 0)
                throw new InvalidOperationException("cannot link " + portName);
            PortName = portName;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "stand-in " + portName };
            reader.Start();
        }

        /// <summary>
        /// Sends bytes from the device's side of the line, as a radio message would arrive.
        /// </summary>
        public void Deliver(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }

        public void Dispose()
        {
            stopped = true;
            reader?.Join(1000);
            if (PortName != null)
                unlink(PortName);
            if (slave >= 0) close(slave);
            if (master >= 0) close(master);
            PortName = null;
            slave = master = -1;
        }

        private void ReadLoop()
        {
            var buffer = new byte[4096];
            var fds = new PollFd[] { new PollFd { fd = master, events = 1 } };
            int idle = 0;
            while (!stopped)
            {
                if (poll(fds, (UIntPtr)1, 20) > 0 && (fds[0].revents & 1) != 0)
                {
                    int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                    if (n > 0)
                    {
                        input.AddRange(buffer.Take(n));
                        idle = 0;
                    }
                }
                else
                {
                    idle += 20;
                }
                Process(idle);
            }
        }

        private void Process(int idleMs)
        {
            while (input.Count > 0)
            {
                if (!LinkMatches())
                {
                    input.Clear();
                    return;
                }
                int used = frames == Frames.Mcu && input[0] >= 0xE0 && input[0] <= 0xE3 ? McuFrame(idleMs)
                    : frames == Frames.Module && input[0] == 0xE3 ? ModuleFrame()
                    : TextLine();
                if (used == 0)
                    return;
                if (input[0] >= 0xE0)
                    Commands.Add(input[0].ToString("X2"));
                input.RemoveRange(0, used);
            }
        }

        private bool LinkMatches()
        {
            var termios = new byte[128];
            tcgetattr(master, termios);
            uint cflag = BitConverter.ToUInt32(termios, 8);
            // A pseudo-terminal drops PARENB (the kernel keeps PARODD), so Even parity reads as None here.
            var parity = (cflag & 0x200) != 0 ? Parity.Odd : (cflag & 0x100) != 0 ? Parity.Even : Parity.None;
            var stop = (cflag & 0x40) != 0 ? StopBits.Two : StopBits.One;
            return cfgetospeed(termios) == SpeedCode(Baud) && parity == Parity && stop == StopBits;
        }

        private static uint SpeedCode(int baud)
        {
            switch (baud)
            {
                case 1200: return 9;
                case 2400: return 11;
                case 4800: return 12;
                case 9600: return 13;
                case 19200: return 14;
                case 38400: return 15;
                case 57600: return 0x1001;
                default: return 0x1002;
            }
        }

        private void Reply(params string[] lines)
        {
            var bytes = Encoding.UTF8.GetBytes(string.Concat(lines.Select(l => l + "\r\n")));
            write(master, bytes, (IntPtr)bytes.Length);
        }

        private void ReplyBytes(IEnumerable<byte> bytes)
        {
            var data = bytes.ToArray();
            write(master, data, (IntPtr)data.Length);
        }

        private int TextLine()
        {
            int end = input.IndexOf((byte)'\n');
            if (end < 0)
                return 0;
            string line = Encoding.UTF8.GetString(input.Take(end).ToArray()).Replace(" ", "").Trim('\r');
            if (line.Length > 0)
            {
                frames = Frames.None;
                Commands.Add(line);
                Command(line);
            }
            return end + 1;
        }

        private void Command(string line)
        {
            string[] args = line.Contains("=") ? line.Substring(line.IndexOf('=') + 1).Split(',') : new string[0];
            string verb = line.Contains("=") ? line.Substring(0, line.IndexOf('=') + 1) : line;
            switch (verb)
            {
                case "AT+MODE":
                case "AT+MODE?":
                    Reply("+MODE:" + Mode, "OK");
                    return;
                case "AT+EUI?":
                    Reply(Eui, "OK");
                    return;
                case "AT+UART?":
                    Reply(UartLine("RS232", Rs232), UartLine("RS485", Rs485), "", "OK");
                    return;
                case "AT+UART=":
                    if (args.Length == 5 && (args[0] == "0" || args[0] == "3") && Bauds.Contains(ToInt(args[1]))
                        && args[2] == "8" && "NEO".Contains(args[3]) && args[3].Length == 1 && (args[4] == "1" || args[4] == "2"))
                    {
                        var uart = args[0] == "0" ? Rs232 : Rs485;
                        uart[0] = args[1];
                        uart[1] = args[3];
                        uart[2] = args[4];
                        Reply("OK");
                    }
                    else
                    {
                        Reply("ERROR");
                    }
                    return;
                case "AT+FREQ?":
                    Reply("UL:" + Mhz(DownlinkTenthsMHz - 300), "DL:" + Mhz(DownlinkTenthsMHz), "OK");
                    return;
                case "AT+FREQ=":
                    int channel = ToInt(args.Last());
                    if (args.Length == 1 && channel >= 0 && channel < 48)
                        DownlinkTenthsMHz = 5003 + 2 * channel;
                    else if (args.Length == 2 && args[0] == "DL" && channel >= 0 && channel < 200)
                        DownlinkTenthsMHz = 4700 + 2 * channel;
                    else
                    {
                        Reply("ERROR");
                        return;
                    }
                    Reply("OK");
                    return;
                case "AT+SYMBOL?":
                    Reply("UL:" + Rate + " kbps", "OK");
                    return;
                case "AT+SYMBOL=":
                    string[] rates = { "00", "0.25", "03", "1.76", "05", "5.47" };
                    int code = Array.IndexOf(rates, args.Length == 2 && args[0] == "03" ? args[1] : null);
                    if (code < 0 || code % 2 != 0)
                    {
                        Reply("ERROR");
                        return;
                    }
                    Rate = rates[code + 1];
                    Reply("OK");
                    return;
                case "AT+DEV=":
                    Device(args);
                    return;
                case "AT+DEF":
                    Rs232 = new[] { "9600", "N", "1" };
                    Rs485 = new[] { "9600", "N", "1" };
                    DownlinkTenthsMHz = 5003;
                    Rate = "0.25";
                    Reply("OK");
                    return;
                case "AT+JOIN?":
                    Reply("+JOIN:" + Join, "OK");
                    return;
                case "AT+VER?":
                    Reply(McuVersion, "OK", ModuleVersion, "OK");
                    return;
                case "AT+OTA=":
                    frames = args.Length == 1 && args[0] == "1" ? Frames.Mcu : Frames.None;
                    Reply(args.Length == 1 && (args[0] == "1" || args[0] == "2") ? "OK" : "ERROR");
                    return;
                case "AT+OTA":
                    frames = Frames.Module;
                    Reply("OK");
                    return;
                case "AT+SEND=":
                    bool sent = args.Length == 3 && args[2].Length % 2 == 0 && ToInt(args[1]) == args[2].Length / 2
                        && args[2].All(Uri.IsHexDigit);
                    Reply(sent ? "OK" : "ERROR");
                    return;
                default:
                    Reply("ERROR");
                    return;
            }
        }

        private void Device(string[] args)
        {
            string op = args.Length > 0 ? args[0] : "";
            if (op == "4" && args.Length == 3)
            {
                int start = ToInt(args[1]), end = ToInt(args[2]);
                var lines = new List<string> { "Device num:" + Terminals.Count };
                for (int i = Math.Max(start, 0); i < end && i < Terminals.Count; i++)
                    lines.Add(Terminals[i] + ",3");
                lines.Add("OK");
                Reply(lines.ToArray());
            }
            else if (op == "0" && args.Length == 3 && args[1].Length == 8 && args[1].All(Uri.IsHexDigit))
            {
                if (!Terminals.Contains(args[1]))
                    Terminals.Add(args[1]);
                Reply("OK");
            }
            else if (op == "1" && args.Length == 3 && Terminals.Remove(args[1]))
            {
                Reply("OK");
            }
            else
            {
                Reply("ERROR");
            }
        }

        private static string UartLine(string name, string[] uart)
        {
            return name + ": baud: " + uart[0] + ", dataBit: 8, check: " + uart[1] + ", stop: " + uart[2];
        }

        private static string Mhz(int tenths)
        {
            return (tenths / 10.0).ToString("0.0", CultureInfo.InvariantCulture) + "0MHz";
        }

        private static int ToInt(string text)
        {
            return int.TryParse(text, out int value) ? value : -1;
        }

        /// <summary>
        /// One MCU upgrade frame (E0 header, E1 packet, E2 missing list, E3 execute); 0 while it is incomplete.
        /// </summary>
        private int McuFrame(int idleMs)
        {
            switch (input[0])
            {
                case 0xE0:
                    if (input.Count < 29 || input[1] != 0x1B)
                    {
                        if (idleMs < 100)
                            return 0;
                        ReplyBytes(new byte[] { 0xE0, 0x01 });
                        return input.Count;
                    }
                    ReplyBytes(new byte[] { 0xE0, McuHeader(input.Skip(2).Take(27).ToArray()) });
                    return 29;
                case 0xE1:
                    if (input.Count < 3 || input.Count < 3 + (input[1] << 8 | input[2]))
                        return 0;
                    int length = input[1] << 8 | input[2];
                    if (length >= 4)
                        mcuPackets[input[3] << 8 | input[4]] = input.Skip(7).Take(length - 4).ToArray();
                    return 3 + length;
                case 0xE2:
                    int count = mcuHeader == null ? 0 : mcuHeader[5] << 8 | mcuHeader[6];
                    var missing = Enumerable.Range(0, count).Where(seq => !mcuPackets.ContainsKey(seq)).ToList();
                    if (missing.Count == 0)
                        ReplyBytes(new byte[] { 0xE2, 0x10 });
                    else
                        ReplyBytes(new byte[] { 0xE2, 0x11, (byte)(2 * missing.Count) }
                            .Concat(missing.SelectMany(seq => new[] { (byte)(seq >> 8), (byte)seq })));
                    return 1;
                default:
                    ReplyBytes(new byte[] { 0xE3, McuExecute() });
                    frames = Frames.None;
                    return 1;
            }
        }

        private byte McuHeader(byte[] header)
        {
            uint bits = (uint)(header[23] << 24 | header[24] << 16 | header[25] << 8 | header[26]);
            string current = (bits >> 30) + "." + (bits >> 26 & 0xF) + "." + (bits >> 21 & 0x1F);
            string target = (bits >> 19 & 3) + "." + (bits >> 15 & 0xF) + "." + (bits >> 10 & 0x1F);
            int[] version = McuVersion.Split('.').Select(ToInt).ToArray();
            if (current != string.Join(".", version))
                return 0x16;
            if ((bits >> 5 & 0x1F) != HardwareType)
                return 0x17;
            if (target == current)
                return 0x1A;
            mcuHeader = header;
            mcuTarget = target;
            mcuPackets.Clear();
            frames = Frames.Mcu;
            return 0x11;
        }

        private byte McuExecute()
        {
            if (mcuHeader == null)
                return 0x05;
            int count = mcuHeader[5] << 8 | mcuHeader[6];
            int length = mcuHeader[1] << 8 | mcuHeader[2];
            if (Enumerable.Range(0, count).Any(seq => !mcuPackets.ContainsKey(seq)))
                return 0x05;
            byte[] image = Enumerable.Range(0, count).SelectMany(seq => mcuPackets[seq]).ToArray();
            if (image.Length != length || !Md5(image).SequenceEqual(mcuHeader.Skip(7).Take(16)))
                return 0x05;
            McuVersion = mcuTarget;
            mcuHeader = null;
            return 0x00;
        }

        /// <summary>
        /// One module upgrade frame: E3 00, length, one image record, CRC-16; 0 while it is incomplete.
        /// </summary>
        private int ModuleFrame()
        {
            if (input.Count < 4 || input.Count < 6 + (input[2] | input[3] << 8))
                return 0;
            int length = input[2] | input[3] << 8;
            byte[] frame = input.Take(6 + length).ToArray();
            byte status;
            if (Crc16(frame, 4 + length) != (frame[4 + length] | frame[5 + length] << 8) || frame[1] != 0x00)
                status = 0x06;
            else
                status = ModuleRecord(frame.Skip(4).Take(length).ToArray());
            var reply = new List<byte> { 0xE3, 0x00, 0x01, 0x00, status };
            ushort crc = Crc16(reply.ToArray(), 5);
            reply.AddRange(new byte[] { (byte)crc, (byte)(crc >> 8), 0x0A, 0x0D });
            ReplyBytes(reply);
            return 6 + length;
        }

        private byte ModuleRecord(byte[] record)
        {
            if (record.Length < 7 || (record[4] | record[5] << 8) != record.Length - 7)
                return 0x01;
            byte[] payload = record.Skip(7).ToArray();
            switch (record[6])
            {
                case 0x00:
                    moduleImage.Clear();
                    moduleMd5 = null;
                    return 0x00;
                case 0x01:
                    moduleImage.AddRange(payload);
                    return 0x00;
                case 0xFC:
                    moduleMd5 = payload;
                    return 0x00;
                case 0xFE:
                    frames = Frames.None;
                    return moduleMd5 != null && Md5(moduleImage.ToArray()).SequenceEqual(moduleMd5) ? (byte)0x00 : (byte)0x05;
                default:
                    return 0x01;
            }
        }

        private static byte[] Md5(byte[] data)
        {
            using (var md5 = MD5.Create())
                return md5.ComputeHash(data);
        }

        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)(crc << 1 ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int openpty(out int amaster, out int aslave, byte[] name, IntPtr termp, IntPtr winp);

        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);

        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int action, byte[] termios);

        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);

        [DllImport("libc")]
        private static extern int cfsetspeed(byte[] termios, uint speed);

        [DllImport("libc")]
        private static extern uint cfgetospeed(byte[] termios);

        [DllImport("libc")]
        private static extern int symlink(string target, string linkpath);

        [DllImport("libc")]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        [DllImport("libc")]
        private static extern int unlink(string path);

        [DllImport("libc")]
        private static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);

        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
