using System;
using System.Windows.Forms;
using Panel_Demo;

// The tests share the display, the stand-in panels and Const.CONNECTION_TIMEOUT: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenroVia.Tests
{
    /// <summary>
    /// The Panel Demo's Form1, shown on the test's display and driven through its own controls,
    /// found by name, as a user would: type into a box, press a button, read the message area.
    /// </summary>
    internal sealed class DemoForm : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public DemoForm(string Address = "127.0.0.1", int Port = 5000)
        {
            Form.Show();
            Application.DoEvents();
            Type("Device_IP", Address);
            Type("Device_Port", Port.ToString());
        }

        public T Find<T>(string Name) where T : Control
        {
            return (T)Form.Controls.Find(Name, true)[0];
        }

        public void Type(string Box, string Text)
        {
            Find<TextBox>(Box).Text = Text;
        }

        public string Text(string Name)
        {
            return Find<Control>(Name).Text;
        }

        /// <summary>
        /// Brings the button's tab to the front, presses it and returns the message area.
        /// </summary>
        public string Click(string Button)
        {
            Button B = Find<Button>(Button);
            for (Control P = B.Parent; P != null; P = P.Parent)
                if (P is TabPage)
                    ((TabControl)P.Parent).SelectedTab = (TabPage)P;
            Application.DoEvents();
            B.PerformClick();
            Application.DoEvents();
            return Text("Msg_List");
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
