using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DeviceStandIn;
using Xunit;

namespace Setting_Management.Tests
{
    public class Link5603Tests
    {
        private static SerialPortManager5603 Open(StandInDevice device, string port)
        {
            device.Start(port);
            var link = new SerialPortManager5603();
            link.OpenPort(new List<string> { port, "9600", "8", "One", "None" });
            Assert.True(link.SeriesPortsIsOpen());
            return link;
        }

        [Fact]
        public void Link_SendsAtHexAndSendCommandsAndReadsTheReplies()
        {
            using (var device = new StandInDevice { Eui = "1122334455667788" })
            {
                var link = Open(device, "/dev/ttyUSB60");
                try
                {
                    // The EUI reply comes as its own line, followed by a separate OK read through
                    // Readlines.
                    link.Sendcommand("AT+EUI?");
                    Assert.Equal("1122334455667788", link.Readline().TrimEnd());
                    Assert.Equal("OK", link.Readlines().Single().TrimEnd());

                    // Eight hex characters are four bytes, so the command recorded is
                    // AT+SEND=0001,4,41424344.
                    link.SendcomandAT("0001", "41424344");
                    link.Wait(200);
                    Assert.Equal("OK", link.Readlines().Single().TrimEnd());
                    Assert.Equal("AT+SEND=0001,4,41424344", device.Commands.Last());
                    // A length of 3 for four bytes of data is expected to draw ERROR.
                    link.Sendcommand("AT+SEND=0001,3,41424344");
                    Assert.Equal("ERROR", link.Readlines().Single().TrimEnd());

                    link.Sendcommand("AT+OTA");
                    // The replies to AT+OTA and AT+OTA=1 are read and dropped so the binary reads
                    // that follow start clean.
                    link.Readlines();
                    link.SendcommandDL(Protocol.CmdFrame(227, UpgradeTests.Records((0x00, new byte[] { 1 })).ToList()));
                    var protocol = new Protocol();
                    // A frame that parses with state code 0 is the expected success reply.
                    Assert.True(protocol.Parse_RetData(link.ReadBinaryData()));
                    Assert.Equal(0, protocol.m_ucRet_StateCode);

                    link.Sendcommand("AT+OTA=1");
                    link.Readlines();
                    link.SendcommandUPMCU("E2");
                    Assert.Equal(new byte[] { 0xE2, 0x10 }, link.ReadBinaryDataMCU());
                }
                finally
                {
                    link.ClosePort();
                }
            }
        }

        [Fact]
        public void Handler_TurnsTextAndBinaryMessagesIntoAddressNoiseAndText()
        {
            using (var device = new StandInDevice())
            {
                var link = Open(device, "/dev/ttyUSB61");
                var seen = new List<string[]>();
                // Each event is stored as {address, trimmed noise, data} in arrival order.
                link.AddrNoiseTranslateEvent += (addr, noise, data) => seen.Add(new[] { addr, noise?.Trim(), data });
                try
                {
                    device.Deliver(Encoding.ASCII.GetBytes("+NNMI:0001,4,41424344,-90\r\n"));
                    // The handler is called by reflection because it is not public; the null
                    // sender and args are what the test supplies.
                    Ui.Call(link, "DataReceivedHandler", null, null);
                    // Binary message: the expected "300" equals 0x012C from the first two bytes,
                    // and "-90" equals 0xA6 read as a signed byte.
                    device.Deliver(new byte[] { 0x01, 0x2C, 0xA6, (byte)'h', (byte)'i' });
                    Ui.Call(link, "DataReceivedHandler", null, null);
                    device.Deliver(Encoding.ASCII.GetBytes("+NNMI:0002,2,414,-91\r\n"));
                    Ui.Call(link, "DataReceivedHandler", null, null);
                    // The hex payload 41424344 is expected to arrive as the text ABCD.
                    Assert.Equal(new[] { "0001", "-90", "ABCD" }, seen[0]);
                    Assert.Equal(new[] { "300", "-90", "hi" }, seen[1]);
                    // a payload of odd length is passed on undecoded
                    Assert.Equal(new[] { "0002", "-91", "414" }, seen[2]);

                    // the event came, but the bytes were already read: the handler still ends
                    Assert.True(Task.Run(() => Ui.Call(link, "DataReceivedHandler", null, null)).Wait(5000));

                    // a line that never ends: the read stops after the port's timeout
                    device.Deliver(Encoding.ASCII.GetBytes("+MODE"));
                    Assert.True(Task.Run(() => link.Readlines()).Wait(5000));
                }
                finally
                {
                    link.ClosePort();
                }
            }
        }

        [Fact]
        public void FindPort_TakesOneAndAHalfStopBitsAndKeepsTheSlowRateTimeout()
        {
            using (var device = new StandInDevice())
            {
                device.Start("/dev/ttyUSB62");
                var link = new SerialPortManager5603();
                link.FindPort(new List<string> { "/dev/ttyUSB62", "1200", "8", "1.5", "None" });
                try
                {
                    Assert.True(link.SeriesPortsIsOpen());
                    // Nothing was sent, so the read is expected to give the "TIME OUT" text.
                    Assert.Equal("TIME OUT", link.Readline());
                    // 400 ms is the read timeout expected to remain set for 1200 baud.
                    Assert.Equal(400, link.serialPort.ReadTimeout);
                }
                finally
                {
                    link.ClosePort();
                }
            }
        }
    }
}
