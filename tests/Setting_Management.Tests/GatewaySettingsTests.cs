using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class GatewaySettingsTests
    {
        [Fact]
        public void QueryUarts_ShowsTheDevicesBaudStopBitsAndParity()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // RS232 maps to uiComboBox5 to 7 and RS485 to uiComboBox8 to 10; parity
                    // letters E and O appear as Even and Odd.
                    bench.Device.Rs232 = new[] { "57600", "E", "2" };
                    bench.Device.Rs485 = new[] { "38400", "O", "2" };
                    bench.SwitchOn();
                    bench.Click("uiButton10_Click");
                    Assert.Equal(new[] { "57600", "2", "Even" }, bench.Selected("uiComboBox5", "uiComboBox6", "uiComboBox7"));
                    Assert.Equal(new[] { "38400", "2", "Odd" }, bench.Selected("uiComboBox8", "uiComboBox9", "uiComboBox10"));
                }
            });
        }

        [Fact]
        public void ConfigureUarts_WritesTheTickedPortsOrWarnsWhenNoneIsTicked()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn();
                    // With no UART ticked, uiButton11 should warn on its own caption and send no
                    // AT+UART= command.
                    bench.Click("uiButton11_Click");
                    Assert.Equal("串口未选", bench.Text("uiButton11"));
                    Assert.DoesNotContain(bench.Device.Commands, c => c.StartsWith("AT+UART="));
                    bench.Idle();

                    bench.Control<UICheckBox>("uiCheckBox1").Checked = true;
                    // Choose takes box and value pairs, here baud, stop bits and parity for RS232.
                    bench.Choose("uiComboBox5", "115200", "uiComboBox6", "2", "uiComboBox7", "Odd");
                    bench.Click("uiButton11_Click");
                    Assert.Equal(new[] { "115200", "O", "2" }, bench.Device.Rs232);
                    Assert.Equal(new[] { "9600", "N", "1" }, bench.Device.Rs485);
                    Assert.Equal("配置成功", bench.Text("uiLabel1"));
                }
            });
        }

        [Fact]
        public void QueryChannel_ShowsTheDevicesChannelAndRate()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // 5013 tenths of a MHz is shown as "501.3MHz"; the rate string gains a " kbps"
                    // suffix on the form.
                    bench.Device.DownlinkTenthsMHz = 5013;
                    bench.Device.Rate = "1.76";
                    bench.SwitchOn();
                    bench.Click("uiButton8_Click");
                    Assert.Equal("501.3MHz", bench.Control<UIComboBox>("uiComboBox11").SelectedItem);
                    Assert.Equal("1.76 kbps", bench.Control<UIComboBox>("uiComboBox12").SelectedItem);
                    Assert.Equal("查询成功", bench.Text("uiLabel1"));
                }
            });
        }

        [Fact]
        public void ConfigureChannel_SendsListPositionAndRateCode()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn();
                    bench.Control<UIComboBox>("uiComboBox11").SelectedIndex = 10;
                    bench.Control<UIComboBox>("uiComboBox12").SelectedIndex = 2;
                    bench.Click("uiButton9_Click");
                    Assert.Contains("AT+FREQ=10", bench.Device.Commands);
                    // Rate index 2 is "5.47 kbps"; the command code for it is checked as a literal
                    // only.
                    Assert.Contains("AT+SYMBOL=03,05", bench.Device.Commands);
                    Assert.Equal(5023, bench.Device.DownlinkTenthsMHz);
                    Assert.Equal("5.47", bench.Device.Rate);
                    Assert.Equal("配置成功", bench.Text("uiLabel1"));
                }
            });
        }

        [Fact]
        public void OneKeySync_WritesChannelAndBothUarts()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn();
                    bench.Control<UIComboBox>("uiComboBox11").SelectedIndex = 3;
                    bench.Control<UIComboBox>("uiComboBox12").SelectedIndex = 1;
                    bench.Choose("uiComboBox5", "4800", "uiComboBox6", "2", "uiComboBox7", "Odd",
                        "uiComboBox8", "19200", "uiComboBox9", "1", "uiComboBox10", "Even");
                    bench.Click("uiButton12_Click");
                    Assert.Equal(5009, bench.Device.DownlinkTenthsMHz);
                    Assert.Equal("1.76", bench.Device.Rate);
                    Assert.Equal(new[] { "4800", "O", "2" }, bench.Device.Rs232);
                    Assert.Equal(new[] { "19200", "E", "1" }, bench.Device.Rs485);
                    Assert.Equal("同步配置成功", bench.Text("uiLabel1"));
                }
            });
        }
    }
}
