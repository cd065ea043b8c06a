// Stand-in for the radio gateway and the downlink radio module: the command line that starts one on a port.
using System;
using System.IO.Ports;
using System.Threading;

namespace DeviceStandIn
{
    internal static class Program
    {
        /// <summary>
        /// DeviceStandIn.exe /dev/ttyUSB0 [--baud 9600] [--parity None] [--stop One] [--eui HEX]
        /// [--mcu 1.2.3] [--module 07.18] [--join joined|joining|unjoined]
        /// </summary>
        private static void Main(string[] args)
        {
            var device = new StandInDevice();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--baud": device.Baud = int.Parse(value); break;
                    case "--parity": device.Parity = (Parity)Enum.Parse(typeof(Parity), value); break;
                    case "--stop": device.StopBits = (StopBits)Enum.Parse(typeof(StopBits), value); break;
                    case "--eui": device.Eui = value; break;
                    case "--mcu": device.McuVersion = value; break;
                    case "--module": device.ModuleVersion = value; break;
                    case "--join": device.Join = value; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            device.Start(args.Length > 0 ? args[0] : "/dev/ttyUSB0");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => device.Dispose();
            Console.CancelKeyPress += (s, e) => device.Dispose();
            Console.WriteLine("stand-in device on " + device.PortName);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
