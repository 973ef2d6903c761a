// Starts the stand-in for the access-control panel in-process, on a free loopback port.
using System;
using System.IO;
using PanelDevice;

namespace ZenroVia.Tests
{
    public sealed class PanelFixture : IDisposable
    {
        public const string Address = "127.0.0.1";
        public const int Device_Num = 1;
        public const uint Device_Id = 0xB8C745DE;

        public readonly Panel Panel = new Panel(0, Device_Num, Device_Id, null) { Output = TextWriter.Null };

        public PanelFixture()
        {
            Panel.Start();
        }

        public int Port
        {
            get { return Panel.Port; }
        }

        public void Dispose()
        {
            Panel.Stop();
        }
    }
}
