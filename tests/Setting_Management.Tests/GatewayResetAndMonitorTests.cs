using System.Windows.Forms;
using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class GatewayResetAndMonitorTests
    {
        [Fact]
        public void FactoryReset_RestoresDefaultsFirstItemsAndLocksThePage()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Terminals.Add("0A0B0C0D")))
                {
                    // Non-default RS232 settings and downlink (5013 tenths, 501.3 MHz) give the
                    // reset something to restore.
                    bench.Device.Rs232 = new[] { "57600", "E", "2" };
                    bench.Device.DownlinkTenthsMHz = 5013;
                    bench.SwitchOn();
                    bench.Control<UIComboBox>("uiComboBox5").SelectedIndex = 3;
                    bench.Control<UIComboBox>("uiComboBox11").SelectedIndex = 7;

                    // uiButton1 is the gateway reset, and its own caption reports the outcome.
                    bench.Click("uiButton1_Click");
                    Assert.Equal("重置成功", bench.Text("uiButton1"));
                    Assert.Equal(new[] { "9600", "N", "1" }, bench.Device.Rs232);
                    // 5003 tenths is 500.3 MHz, the first entry of the gateway channel list.
                    Assert.Equal(5003, bench.Device.DownlinkTenthsMHz);
                    // Boxes uiComboBox1 to uiComboBox12 must all be back at their first item,
                    // including those changed above.
                    for (int i = 1; i <= 12; i++)
                        Assert.Equal(0, bench.Control<UIComboBox>("uiComboBox" + i).SelectedIndex);
                    Assert.Equal(0, bench.Control<UIListBox>("uiListBox2").Count);
                    Assert.False(bench.Control<UIButton>("uiButton10").Enabled);
                    Assert.False(bench.Control<UISwitch>("uiSwitch1").Active);
                }
            });
        }

        [Fact]
        public void Monitor_ShowsSentCommandsAndReadRepliesAndSendsTypedCommands()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Eui = "00112233AABBCCDD"))
                {
                    bench.SwitchOn();
                    // uiButton2 toggles the monitor form held in form3Instance; the second click
                    // at the end hides it.
                    bench.Click("uiButton2_Click");
                    var monitor = bench.Form.form3Instance;
                    Assert.True(monitor.Visible);
                    var tx = Ui.Get<UIRichTextBox>(monitor, "uiRichTextBox1");
                    var rx = Ui.Get<UIRichTextBox>(monitor, "uiRichTextBox2");

                    bench.Click("uiButton8_Click");
                    // The sent text carries an [hh:mm:ss] stamp before the command, so only the
                    // pattern is checked.
                    Assert.Matches(@"\[\d\d:\d\d:\d\d\]:AT\+FREQ\?", tx.Text);
                    Assert.Contains("]:DL:500.30MHz", rx.Text);
                    bench.Idle();

                    Ui.Get<UITextBox>(monitor, "uiTextBox1").Text = "AT+EUI?";
                    // uiButton6 on the monitor sends whatever was typed in uiTextBox1.
                    Ui.Click(monitor, "uiButton6_Click");
                    Assert.Equal("AT+EUI?", bench.Device.Commands[bench.Device.Commands.Count - 1]);
                    // The receive handler is called by hand so the reply is read now, without
                    // waiting for a port event.
                    bench.Form.spManager.DataReceivedHandler(null, null);
                    // The short pump lets updates posted to the message loop reach the reply box
                    // before it is checked.
                    Ui.Pump(50);
                    Assert.Contains("00112233AABBCCDD", rx.Text);

                    // uiButton1 on the monitor clears both text boxes.
                    Ui.Click(monitor, "uiButton1_Click");
                    Assert.Equal("", tx.Text);
                    Assert.Equal("", rx.Text);

                    bench.Click("uiButton2_Click");
                    Assert.False(monitor.Visible);
                }
            });
        }
    }
}
