// Starts the stand-in for the access-control panel in-process, on a free loopback port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PanelDevice;

namespace ZenroVia.Tests
{
    /// <summary>
    /// Starts a Panel on construction and stops it on Dispose; the default constructor uses device
    /// number 1 and no monitor endpoint.
    /// </summary>
    public sealed class PanelFixture : IDisposable
    {
        public const string Address = "127.0.0.1";
        public const int Device_Num = 1;
        public const uint Device_Id = 0xB8C745DE;

        private readonly StringWriter Lines = new StringWriter();
        public readonly Panel Panel;

        public PanelFixture() : this(Device_Num, null)
        {
        }

        public PanelFixture(int Number, IPEndPoint Monitor)
        {
            // Panel output goes through a synchronized wrapper of Lines, and Printed locks that
            // same wrapper while copying the text.
            Panel = new Panel(0, Number, Device_Id, Monitor) { Output = TextWriter.Synchronized(Lines) };
            Panel.Start();
        }

        public int Port
        {
            get { return Panel.Port; }
        }

        /// <summary>What the panel has printed so far, one line per action.</summary>
        public string Printed
        {
            get { lock (Panel.Output) return Lines.ToString(); }
        }

        /// <summary>
        /// Binding port 0 makes the OS pick an unused port, which is read and released; nothing
        /// listens on it afterwards, though another socket may take it.
        /// </summary>
        public static int Free_Port()
        {
            TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
            Probe.Start();
            int Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();
            return Port;
        }

        public void Dispose()
        {
            Panel.Stop();
        }
    }
}
