using System.Linq;
using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class GatewayTerminalTests
    {
        /// <summary>
        /// Builds count distinct 8-digit hex addresses: i = 1 gives "11000001" and i = 17 gives
        /// "11000011".
        /// </summary>
        private static string[] Addresses(int count) =>
            Enumerable.Range(1, count).Select(i => (0x11000000 + i).ToString("X8")).ToArray();

        [Fact]
        public void LoadTerminals_ListsEveryAddressAcrossPages()
        {
            Ui.Run(() =>
            {
                // 17 addresses is enough for the load test's paging to matter.
                using (var bench = new Bench(d => d.Terminals.AddRange(Addresses(17))))
                {
                    bench.SwitchOn();
                    Assert.Equal(Addresses(17), bench.Control<UIListBox>("uiListBox2").Items.Cast<string>());
                    // The paged request is checked as a literal command string.
                    Assert.Contains("AT+DEV=4,15,30", bench.Device.Commands);
                }
            });
        }

        [Fact]
        public void AddTerminal_SendsAddressClosesDialogAndRefreshes()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                {
                    bench.SwitchOn();
                    bench.Click("uiButton6_Click");
                    // The add dialog is read from the form's form2Instance field after uiButton6
                    // opened it.
                    var dialog = bench.Control<Form2>("form2Instance");
                    Assert.True(dialog.Visible);
                    bench.Idle();

                    // Clicking add with an empty text box must leave the dialog open and send
                    // nothing.
                    Ui.Click(dialog, "uiButton5_Click");
                    Assert.True(dialog.Visible);
                    Assert.DoesNotContain(bench.Device.Commands, c => c.StartsWith("AT+DEV=0"));

                    Ui.Get<UITextBox>(dialog, "uiTextBox1").Text = "0A0B0C0D";
                    Ui.Click(dialog, "uiButton5_Click");
                    Assert.Contains("AT+DEV=0,0A0B0C0D,3", bench.Device.Commands);
                    // A successful add disposes the dialog, and the list refresh shows just the
                    // new address.
                    Assert.True(dialog.IsDisposed);
                    Assert.Equal(new[] { "0A0B0C0D" }, bench.Control<UIListBox>("uiListBox2").Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void DeleteTerminal_RemovesTheSelectedAddress()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => d.Terminals.AddRange(Addresses(2))))
                {
                    bench.SwitchOn();
                    var list = bench.Control<UIListBox>("uiListBox2");
                    // Deleting with nothing selected only reports a prompt in uiLabel1.
                    bench.Click("uiButton7_Click");
                    Assert.Equal("请选择要删除的终端设备", bench.Text("uiLabel1"));

                    list.SelectedIndex = 0;
                    bench.Click("uiButton7_Click");
                    Assert.Equal(new[] { Addresses(2)[1] }, bench.Device.Terminals);
                    Assert.Equal(new[] { Addresses(2)[1] }, list.Items.Cast<string>());
                }
            });
        }
    }
}
