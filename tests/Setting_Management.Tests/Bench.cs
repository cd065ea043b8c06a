using System;
using System.IO.Ports;
using DeviceStandIn;
using Sunny.UI;

namespace Setting_Management.Tests
{
    /// <summary>
    /// The program started as Program does it (Form1 shown), beside a stand-in device on its own port name.
    /// Use on the UI thread (Ui.Run).
    /// </summary>
    public sealed class Bench : IDisposable
    {
        private static int next;
        public readonly StandInDevice Device = new StandInDevice();
        public readonly Form1 Form;
        public readonly string Port = "/dev/ttyUSB" + (70 + next++ % 20);

        public Bench(Action<StandInDevice> setup = null)
        {
            setup?.Invoke(Device);
            Device.Start(Port);
            Form = new Form1();
            Form.Show();
            Ui.Pump(50);
        }

        public T Control<T>(string name) => Ui.Get<T>(Form, name);

        public string Text(string name) => Ui.Get<System.Windows.Forms.Control>(Form, name).Text;

        /// <summary>Selects items by their text: box, item, box, item, ...</summary>
        public void Choose(params string[] boxesAndItems)
        {
            for (int i = 0; i < boxesAndItems.Length; i += 2)
                Control<UIComboBox>(boxesAndItems[i]).SelectedItem = boxesAndItems[i + 1];
        }

        public string[] Selected(params string[] boxes)
        {
            return Array.ConvertAll(boxes, box => (string)Control<UIComboBox>(box).SelectedItem);
        }

        public void Click(string handler)
        {
            Ui.Click(Form, handler);
        }

        /// <summary>Waits until the program's operation lock is released, as a user's pause would.</summary>
        public void Idle()
        {
            Ui.PumpUntil(() => !Ui.Get<bool>(Form, "isOperationInProgress"));
        }

        public void ChoosePort(string box)
        {
            Control<UIComboBox>(box).SelectedItem = Port;
        }

        /// <summary>Chooses the stand-in's port on tab 1 (or tab 2) and switches it on.</summary>
        public void SwitchOn(bool module = false)
        {
            ChoosePort(module ? "uiComboBox21" : "uiComboBox1");
            Control<UISwitch>(module ? "uiSwitch3" : "uiSwitch1").Active = true;
            Idle();
        }

        public void Dispose()
        {
            foreach (var manager in new[] { Form.spManager, Form.spManager2 })
                manager?.ClosePort();
            Form.form3Instance?.Dispose();
            Form.Dispose();
            Device.Dispose();
        }
    }
}
