// Stand-in for the access-control panel: the command line and the swipe lines read on standard input.
using System;
using System.Globalization;
using System.Net;
using System.Threading;

namespace PanelDevice
{
    public static class Program
    {
        private const string Usage =
            "usage: mono PanelDevice.exe --port PORT [--num 1] [--id 1] [--monitor 127.0.0.1:PORT]\n" +
            "stdin: swipe READER CARD [PASSWORD]   (READER 1..16; CARD and PASSWORD decimal or 0x-hex)\n" +
            "       sensor INPUT on|off [EVENT]    (INPUT emergency, fire, alarm, tamper, extra1, extra2,\n" +
            "                                       or R.sensor1, R.sensor2, R.exit for reader R; EVENT 0..255)";

        public static int Main(string[] args)
        {
            Panel panel;
            try
            {
                int port = -1, num = 1;
                uint id = 1;
                IPEndPoint monitor = null;
                for (int i = 0; i < args.Length; i += 2)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : throw new FormatException(args[i] + " needs a value");
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--num": num = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--id": id = checked((uint)Number(value)); break;
                        case "--monitor":
                            int colon = value.LastIndexOf(':');
                            monitor = new IPEndPoint(IPAddress.Parse(value.Substring(0, Math.Max(colon, 0))),
                                                     int.Parse(value.Substring(colon + 1), CultureInfo.InvariantCulture));
                            break;
                        default: throw new FormatException("unknown option " + args[i]);
                    }
                }
                if (port < 1 || port > 65535 || num < 1 || num > 65535)
                    throw new FormatException("--port is 1..65535 and --num 1..65535");
                panel = new Panel(port, num, id, monitor);
                panel.Start();
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException ||
                                      e is System.Net.Sockets.SocketException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0)
                    continue;
                try
                {
                    bool fits = w.Length == 3 || w.Length == 4;
                    if (fits && w[0] == "swipe")
                        panel.Swipe(int.Parse(w[1], CultureInfo.InvariantCulture), Number(w[2]), w.Length == 4 ? Number(w[3]) : 0);
                    else if (fits && w[0] == "sensor" && (w[2] == "on" || w[2] == "off"))
                        panel.Sensor(w[1], w[2] == "on", w.Length == 4 ? byte.Parse(w[3], CultureInfo.InvariantCulture) : (byte?)null);
                    else
                        throw new FormatException("unknown line: " + line);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
                {
                    Console.Error.WriteLine(e.Message);
                    Console.Error.WriteLine(Usage);
                }
            }
            Thread.Sleep(Timeout.Infinite);                     // no more input: keep answering until killed
            return 0;
        }

        private static ulong Number(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? ulong.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                : ulong.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
