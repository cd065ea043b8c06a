using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class ModuleSettingsTests
    {
        [Fact]
        public void QueryChannel_ShowsTheModulesChannel()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // 4814 tenths is 481.4 MHz, index 57 in the module list (470.0 + 57 × 0.2).
                    bench.Device.DownlinkTenthsMHz = 4814;
                    bench.SwitchOn(module: true);
                    bench.Click("uiButton14_Click");
                    Assert.Equal("481.4MHz", bench.Control<UIComboBox>("uiComboBox13").SelectedItem);
                    Assert.Equal("查询成功", bench.Text("uiLabel7"));
                }
            });
        }

        [Fact]
        public void ConfigureChannel_SendsTheGroupsBaseChannel()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn(module: true);
                    // Choosing index 57 is expected to send channel 54, and 470.0 + 54 × 0.2 =
                    // 480.8 MHz, matching the 4808 checked below.
                    bench.Control<UIComboBox>("uiComboBox13").SelectedIndex = 57;
                    bench.Click("uiButton15_Click");
                    Assert.Contains("AT+FREQ=DL,54", bench.Device.Commands);
                    Assert.Equal(4808, bench.Device.DownlinkTenthsMHz);
                    Assert.Equal("配置成功", bench.Text("uiLabel7"));
                    bench.Idle();

                    // Index 95 is expected to send 94, a second case of the sent channel differing
                    // from the list position.
                    bench.Control<UIComboBox>("uiComboBox13").SelectedIndex = 95;
                    bench.Click("uiButton15_Click");
                    Assert.Contains("AT+FREQ=DL,94", bench.Device.Commands);
                }
            });
        }

        [Fact]
        public void QueryUarts_ShowsTheModulesSettings()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // RS232 shows on uiComboBox15 to 17 and RS485 on uiComboBox18 to 20.
                    bench.Device.Rs232 = new[] { "2400", "O", "2" };
                    bench.Device.Rs485 = new[] { "115200", "E", "2" };
                    bench.SwitchOn(module: true);
                    bench.Click("uiButton16_Click");
                    Assert.Equal(new[] { "2400", "2", "Odd" }, bench.Selected("uiComboBox15", "uiComboBox16", "uiComboBox17"));
                    Assert.Equal(new[] { "115200", "2", "Even" }, bench.Selected("uiComboBox18", "uiComboBox19", "uiComboBox20"));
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
                    bench.SwitchOn(module: true);
                    // uiButton17 warns on its own caption when neither UART box is ticked.
                    bench.Click("uiButton17_Click");
                    Assert.Equal("串口未选", bench.Text("uiButton17"));
                    bench.Idle();

                    // uiCheckBox4 ticks RS485 only, so RS232 must keep the default 9600, N, 1.
                    bench.Control<UICheckBox>("uiCheckBox4").Checked = true;
                    bench.Choose("uiComboBox18", "57600", "uiComboBox19", "2", "uiComboBox20", "Even");
                    bench.Click("uiButton17_Click");
                    Assert.Equal(new[] { "57600", "E", "2" }, bench.Device.Rs485);
                    Assert.Equal(new[] { "9600", "N", "1" }, bench.Device.Rs232);
                    Assert.Equal("配置成功", bench.Text("uiLabel7"));
                }
            });
        }

        [Fact]
        public void McuAndModuleBaud_WritesBothUarts()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn(module: true);
                    // Only the baud boxes are set, so parity and stop bits are expected at N and 1
                    // on both UARTs.
                    bench.Choose("uiComboBox15", "4800", "uiComboBox18", "38400");
                    bench.Click("uiButton4_Click");
                    Assert.Equal(new[] { "4800", "N", "1" }, bench.Device.Rs232);
                    Assert.Equal(new[] { "38400", "N", "1" }, bench.Device.Rs485);
                    // The result of uiButton4 is reported on uiButton17's caption, not on its own.
                    Assert.Equal("配置成功", bench.Text("uiButton17"));
                }
            });
        }

        [Fact]
        public void FactoryReset_RestoresDefaultsAndSwitchesOff()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // Non-default RS485 and rate give the reset something to restore.
                    bench.Device.Rs485 = new[] { "57600", "E", "2" };
                    bench.Device.Rate = "5.47";
                    bench.SwitchOn(module: true);
                    bench.Control<UIComboBox>("uiComboBox13").SelectedIndex = 20;
                    bench.Control<UIComboBox>("uiComboBox17").SelectedIndex = 2;
                    bench.Click("uiButton21_Click");
                    Assert.Equal("重置成功", bench.Text("uiButton21"));
                    Assert.Equal(new[] { "9600", "N", "1" }, bench.Device.Rs485);
                    Assert.Equal("0.25", bench.Device.Rate);
                    // These four boxes cover channel, parity, baud and one more module setting;
                    // each is expected back at index 0.
                    foreach (var box in new[] { "uiComboBox13", "uiComboBox17", "uiComboBox22", "uiComboBox24" })
                        Assert.Equal(0, bench.Control<UIComboBox>(box).SelectedIndex);
                    // The reset also closes the module port, shown by the switch and the
                    // closed-port status.
                    Assert.False(bench.Control<UISwitch>("uiSwitch3").Active);
                    Assert.Equal("串口已关闭", bench.Text("uiLabel7"));
                }
            });
        }

        [Fact]
        public void JoinStatus_ShowsEachState()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn(module: true);
                    foreach (var state in new[] { "joined", "unjoined", "joining" })
                    {
                        bench.Device.Join = state;
                        bench.Click("uiButton3_Click");
                        Assert.Equal(state == "joined" ? "设备入网成功" : state == "unjoined" ? "设备未入网" : "设备入网中", bench.Text("uiLabel7"));
                        // Idle runs before the next state is tried.
                        bench.Idle();
                    }
                }
            });
        }
    }
}
