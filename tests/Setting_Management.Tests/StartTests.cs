/*
 * Creates the main form without the bench, shows it and lets the message loop run briefly. It then
 * checks the startup state: the title and tab captions, the ordered contents of the baud, stop
 * bit, parity, channel and rate lists, and that action buttons, channel boxes and panels start
 * locked or hidden until a port is opened.
 */
using System.Linq;
using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsConfiguredCaptionsFilledListsAndLockedPages()
        {
            Ui.Run(() =>
            {
                var form = new Form1();
                form.Show();
                // The pump lets the form's load work and any posted updates run before anything is
                // checked.
                Ui.Pump(100);
                try
                {
                    Assert.Equal("网关配置工具", form.Text);
                    var tabs = Ui.Get<UITabControl>(form, "uiTabControl1");
                    Assert.Equal("上行通道", tabs.TabPages[0].Text);
                    Assert.Equal("下行通道", tabs.TabPages[1].Text);

                    // Every baud box must list the same eight rates in this order, with 9600
                    // first.
                    var bauds = new[] { "9600", "1200", "2400", "4800", "19200", "38400", "57600", "115200" };
                    foreach (var box in new[] { "uiComboBox2", "uiComboBox5", "uiComboBox8", "uiComboBox15", "uiComboBox18", "uiComboBox22" })
                        Assert.Equal(bauds, Ui.Get<UIComboBox>(form, box).Items.Cast<string>());
                    Assert.Equal(new[] { "1", "2" }, Ui.Get<UIComboBox>(form, "uiComboBox3").Items.Cast<string>());
                    Assert.Equal(new[] { "None", "Even", "Odd" }, Ui.Get<UIComboBox>(form, "uiComboBox4").Items.Cast<string>());

                    var gatewayChannels = Ui.Get<UIComboBox>(form, "uiComboBox11").Items.Cast<string>().ToList();
                    // 48 channels at 0.2 MHz steps: 500.3 + 47 × 0.2 = 509.7 MHz for the last.
                    Assert.Equal(48, gatewayChannels.Count);
                    Assert.Equal("500.3MHz", gatewayChannels[0]);
                    Assert.Equal("509.7MHz", gatewayChannels[47]);
                    Assert.Equal(new[] { "0.25 kbps", "1.76 kbps", "5.47 kbps" }, Ui.Get<UIComboBox>(form, "uiComboBox12").Items.Cast<string>());
                    var moduleChannels = Ui.Get<UIComboBox>(form, "uiComboBox13").Items.Cast<string>().ToList();
                    // 200 channels: 470.0 + 199 × 0.2 = 509.8 MHz for the last.
                    Assert.Equal(200, moduleChannels.Count);
                    Assert.Equal("470.0MHz", moduleChannels[0]);
                    Assert.Equal("509.8MHz", moduleChannels[199]);

                    foreach (var button in new[] { "uiButton5", "uiButton8", "uiButton11", "uiButton1", "uiButton14", "uiButton17", "uiButton21" })
                        Assert.False(Ui.Get<UIButton>(form, button).Enabled, button);
                    Assert.False(Ui.Get<UIComboBox>(form, "uiComboBox11").Enabled);
                    Assert.False(Ui.Get<UIComboBox>(form, "uiComboBox13").Enabled);
                    Assert.False(Ui.Get<UIPanel>(form, "uiPanel1").Visible);
                    Assert.False(Ui.Get<UIPanel>(form, "uiPanel2").Visible);
                }
                finally
                {
                    // The form is disposed on the UI thread that created it, even after a failed
                    // assertion.
                    form.Dispose();
                }
            });
        }
    }
}
