using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DeviceStandIn;
using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void PortLists_ListTheStandInsPort()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    // uiComboBox1 is the gateway port box and uiComboBox21 the module port box, as
                    // the later switch tests use them.
                    var gateway = bench.Control<UIComboBox>("uiComboBox1");
                    var module = bench.Control<UIComboBox>("uiComboBox21");
                    // Emptying both boxes first means the Contains checks can only pass if the
                    // drop-down handlers refill them.
                    gateway.Items.Clear();
                    module.Items.Clear();
                    bench.Click("uiComboBox1_DropDown");
                    bench.Click("uiComboBox21_DropDown");
                    Assert.Contains(bench.Port, gateway.Items.Cast<string>());
                    Assert.Contains(bench.Port, module.Items.Cast<string>());

                    // The box is emptied again so the next check proves that changing the tab also
                    // refills the gateway list.
                    gateway.Items.Clear();
                    bench.Control<UITabControl>("uiTabControl1").SelectedIndex = 1;
                    Assert.Contains(bench.Port, gateway.Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void GatewaySwitch_OpensShowsEuiLoadsListAndCloses()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Eui = "0123456789ABCDEF"))
                {
                    bench.SwitchOn();
                    // TrimEnd lets the label keep any line ending that came with the device's
                    // reply.
                    Assert.Equal("0123456789ABCDEF", bench.Text("uiLabel4").TrimEnd());
                    Assert.Equal("当前无设备", bench.Control<UIListBox>("uiListBox2").Items[0]);
                    Assert.Equal("当前无设备", bench.Text("uiLabel1"));
                    // uiButton10 is the UART query button, expected to be usable only while the
                    // gateway port is open.
                    Assert.True(bench.Control<UIButton>("uiButton10").Enabled);

                    // Turning the switch off should reset the status label and disable uiButton10
                    // again.
                    bench.Control<UISwitch>("uiSwitch1").Active = false;
                    Assert.Equal("串口已关闭", bench.Text("uiLabel1"));
                    Assert.False(bench.Control<UIButton>("uiButton10").Enabled);
                }
            });
        }

        [Fact]
        public void GatewayManager_ReadsNothingBeforeAPortAndStopsOnALineWithoutEnd()
        {
            // No port has been opened yet, so the reads must return an empty result and the status
            // code must stay 0 rather than throw.
            var manager = new SerialPortManager();
            Assert.Empty(manager.Readlines());
            Assert.Equal(0, manager.GetLastStatusCode());

            using (var device = new StandInDevice())
            {
                device.Start("/dev/ttyUSB63");
                // The three read methods are tried in turn against the same port, each on a
                // freshly opened port.
                foreach (var read in new Func<object>[] { manager.ReadToEndSignal, manager.Readlines, manager.ReadLines })
                {
                    // The list gives port name, baud, data bits, stop bits and parity as strings.
                    manager.OpenPort(new List<string> { "/dev/ttyUSB63", "9600", "8", "One", "None" });
                    try
                    {
                        // "+MODE" has no line end, so a read waiting for one can only finish
                        // through the port's read timeout.
                        device.Deliver(Encoding.ASCII.GetBytes("+MODE"));
                        // Each read runs on a pool thread so a hang shows as a false Wait after 5
                        // s, not as a stuck test.
                        Assert.True(Task.Run(read).Wait(5000));
                    }
                    finally
                    {
                        // Closing in finally frees the port name so the next loop pass can reopen
                        // it.
                        manager.ClosePort();
                    }
                }
            }
        }

        [Fact]
        public void GatewaySwitch_AtSettingsTheDeviceDoesNotUse_TimesOutAndSwitchesOff()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.Control<UIComboBox>("uiComboBox4").SelectedItem = "Odd";
                    bench.SwitchOn();
                    Assert.Equal("连接超时请检查串口配置", bench.Text("uiLabel1"));
                    Assert.False(bench.Control<UISwitch>("uiSwitch1").Active);
                    Assert.False(bench.Control<UIButton>("uiButton10").Enabled);

                    // no port chosen
                    bench.Control<UIComboBox>("uiComboBox1").SelectedIndex = -1;
                    bench.Control<UISwitch>("uiSwitch1").Active = true;
                    Assert.True(bench.Control<UISwitch>("uiSwitch1").Enabled);
                }
            });
        }

        [Fact]
        public void FindGatewayBaud_SelectsTheDevicesRate()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Baud = 38400))
                using (var dialogs = new Dialogs())
                {
                    bench.ChoosePort("uiComboBox1");
                    bench.Click("uiButton13_Click");
                    Assert.Equal("38400", bench.Control<UIComboBox>("uiComboBox2").SelectedItem);
                    Assert.Equal("当前波特率为38400", bench.Text("uiLabel1"));
                    Assert.Contains(dialogs.Messages, m => m.Contains("当前波特率为38400"));
                }
            });
        }

        [Fact]
        public void FindGatewayBaud_WithoutPortOrAnswer_Fails()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Parity = System.IO.Ports.Parity.Odd))
                using (var dialogs = new Dialogs())
                {
                    bench.Control<UIComboBox>("uiComboBox1").SelectedIndex = -1;
                    bench.Click("uiButton13_Click");
                    Assert.Contains(dialogs.Messages, m => m.Contains("请选择一个串口。"));
                    // Idle runs between the two clicks of this test.
                    bench.Idle();

                    bench.ChoosePort("uiComboBox1");
                    bench.Click("uiButton13_Click");
                    Assert.Contains(dialogs.Messages, m => m.Contains("无法找到对应波特率"));
                    Assert.Empty(bench.Device.Commands);
                }
            });
        }

        [Fact]
        public void ModuleSwitch_OpensShowsEuiAndTimesOutOnSilence()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Eui = "FEDCBA9876543210"))
                {
                    // module: true switches uiSwitch3 for the module port instead of the gateway
                    // switch.
                    bench.SwitchOn(module: true);
                    Assert.Equal("串口已打开", bench.Text("uiLabel7"));
                    Assert.Equal("FEDCBA9876543210", bench.Text("uiLabel8").TrimEnd());
                    Assert.True(bench.Control<UIButton>("uiButton14").Enabled);
                    bench.Control<UISwitch>("uiSwitch3").Active = false;
                    Assert.Equal("串口已关闭", bench.Text("uiLabel7"));

                    bench.Control<UIComboBox>("uiComboBox22").SelectedItem = "57600";
                    bench.SwitchOn(module: true);
                    Assert.Equal("连接超时请检查串口设置", bench.Text("uiLabel7"));
                    Assert.False(bench.Control<UISwitch>("uiSwitch3").Active);

                    // no port chosen
                    bench.Control<UIComboBox>("uiComboBox21").SelectedIndex = -1;
                    // Unlike the gateway switch, the module switch reports a missing port in
                    // uiLabel7.
                    bench.Control<UISwitch>("uiSwitch3").Active = true;
                    Assert.Equal("请插入串口并刷新", bench.Text("uiLabel7"));
                    Assert.True(bench.Control<UISwitch>("uiSwitch3").Enabled);
                }
            });
        }

        [Fact]
        public void FindModuleBaud_SelectsTheDevicesRate()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Baud = 19200))
                using (var dialogs = new Dialogs())
                {
                    bench.ChoosePort("uiComboBox21");
                    // uiButton18 is the module counterpart of uiButton13 and writes its result
                    // into uiComboBox22.
                    bench.Click("uiButton18_Click");
                    Assert.Equal("19200", bench.Control<UIComboBox>("uiComboBox22").SelectedItem);
                    Assert.Contains(dialogs.Messages, m => m.Contains("当前波特率为19200"));
                }
            });
        }
    }
}
