using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Panel_Demo;

// The tests share the display, the stand-in panels and Const.CONNECTION_TIMEOUT: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenroVia.Tests
{
    /// <summary>
    /// The Panel Demo's Form1, shown on the test's display and driven through its own controls,
    /// found by name, as a user would: type into a box, press a button, read the message area.
    /// A message box that opens is closed, so a failing call cannot hang the test.
    /// With a null address the boxes keep what the form put in them.
    /// </summary>
    internal sealed class DemoForm : IDisposable
    {
        public readonly Form1 Form = new Form1();
        private readonly System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 100 };

        public DemoForm(string Address = "127.0.0.1", int Port = 5000)
        {
            Closer.Tick += delegate
            {
                foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(F => F != Form).ToList())
                    Dialog.Close();
            };
            Closer.Start();
            Form.Show();
            Application.DoEvents();
            if (Address == null)
                return;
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

        /// <summary>
        /// Lets the form handle events for a while, e.g. the monitoring thread's rows.
        /// </summary>
        public void Pump(int Milliseconds)
        {
            for (int i = 0; i < Milliseconds / 20; i++)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The rows of a list view, each as its cells joined with ';'.
        /// </summary>
        public string[] Rows(string List)
        {
            return Find<ListView>(List).Items.Cast<ListViewItem>()
                .Select(Item => string.Join(";", Item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(Cell => Cell.Text))).ToArray();
        }

        public void Dispose()
        {
            Closer.Stop();
            Form.Close();
            Form.Dispose();
        }
    }
}
