/*
 * Starts the Windows Forms application with Form1 as its main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Panel_Demo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
