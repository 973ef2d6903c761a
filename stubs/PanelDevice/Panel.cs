// Stand-in for the access-control panel: loopback listeners, card swipes and the monitoring link.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZenroVia;

namespace PanelDevice
{
    /// <summary>
    /// A panel on 127.0.0.1: commands over TCP (one thread per connection), discovery over UDP on
    /// the same port, and, with a monitor endpoint, a link to the PC that carries swipes out and
    /// relay, sound and screen requests in. Every action is printed as one line on Output.
    /// </summary>
    public partial class Panel
    {
        private readonly object gate = new object();
        private readonly object monitorGate = new object();
        private readonly IPEndPoint monitor;
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private UdpClient udp;
        private TcpClient monitorLink;
        private volatile bool running;

        public TextWriter Output { get; set; } = Console.Out;

        /// <summary>The port listened on; the one chosen by the system after Start when 0 was given.</summary>
        public int Port { get; private set; }

        public Panel(int port, int deviceNum, uint deviceId, IPEndPoint monitor)
        {
            Port = port;
            this.deviceNum = deviceNum;
            this.deviceId = deviceId;
            this.monitor = monitor;
            ResetSettings();
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            lock (gate)
                network = DefaultNetwork();                          // its Listen_Port is the port bound
            running = true;
            stopped.Reset();
            Run(AcceptLoop);
            Run(DiscoveryLoop);
            if (monitor != null)
                Run(MonitorLoop);
        }

        public void Stop()
        {
            running = false;
            stopped.Set();
            listener?.Stop();
            udp?.Close();
            lock (clients)
                foreach (TcpClient c in clients)
                    c.Close();
            lock (monitorGate)
                monitorLink?.Close();
        }

        /// <summary>A card read at a reader (1-based): one log record, one line, one monitoring frame.</summary>
        public void Swipe(int reader, ulong card, ulong password)
        {
            if (reader < 1 || reader > ReaderCount)
                throw new ArgumentOutOfRangeException(nameof(reader), "reader is 1.." + ReaderCount);
            byte[] frame;
            lock (gate)
            {
                int u = FindUser(card);
                byte ev = u < 0 ? EventUnknownCard : (users[u][8] & 1) != 0 ? EventAccessSuccessful : EventForbidden;
                DateTime t = Now();
                byte[] log = new byte[LogSize];
                Wire.Put(log, 0, card, 8);
                log[8] = (byte)(reader - 1);
                log[9] = ev;
                Buffer.BlockCopy(Wire.Le32((long)Math.Max(0, (t - Epoch).TotalSeconds)), 0, log, 10, 4);
                Wire.Put(log, 14, u < 0 ? 0 : Wire.Get(users[u], 42, 5), 5);
                log[19] = (byte)(t.Millisecond / 4);
                AddLog(log);
                Print("swipe reader " + reader + " card " + card + " event " + ev);

                byte[] record = new byte[38];
                Wire.Put(record, 10, (ulong)deviceNum, 4);
                Wire.Put(record, 14, deviceId, 4);
                record[19] = (byte)(reader - 1);
                record[20] = ev;
                Wire.Put(record, 21, card, 8);
                Wire.Put(record, 29, password, 8);
                frame = new Frame { Device = deviceNum, Code = (byte)Command.Cmd_Log_Oku, Payload = record }.ToBytes(0);
            }
            lock (monitorGate)
            {
                try
                {
                    monitorLink?.GetStream().Write(frame, 0, frame.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                }
            }
        }

        private static readonly string[] DeviceInputs = { "emergency", "fire", "alarm", "tamper", "extra1", "extra2" };
        private static readonly string[] ReaderInputs = { "sensor1", "sensor2", "exit" };

        /// <summary>
        /// A physical input goes on or off: one of DeviceInputs (register bits 63 down to 58) or
        /// "R.sensor1", "R.sensor2", "R.exit" for reader R (1-based; 3 bits a reader from bit 57 down),
        /// whose last-event byte takes lastEvent when one is given.
        /// </summary>
        public void Sensor(string input, bool on, byte? lastEvent)
        {
            int device = Array.IndexOf(DeviceInputs, input), bit, slot = -1;
            if (device >= 0)
            {
                if (lastEvent != null)
                    throw new FormatException("only a reader's input keeps an event");
                bit = 63 - device;
            }
            else
            {
                string[] parts = input.Split('.');
                int reader, kind = parts.Length == 2 ? Array.IndexOf(ReaderInputs, parts[1]) : -1;
                if (kind < 0 || !int.TryParse(parts[0], out reader) || reader < 1 || reader > ReaderCount)
                    throw new FormatException("unknown input " + input);
                slot = (reader - 1) * 3 + kind;
                bit = 57 - slot;
            }
            lock (gate)
            {
                sensorRegister = on ? sensorRegister | (1UL << bit) : sensorRegister & ~(1UL << bit);
                if (lastEvent != null)
                    sensorEvents[slot] = lastEvent.Value;
                Print("sensor " + input + (on ? " on" : " off") + (lastEvent != null ? " event " + lastEvent : ""));
            }
        }

        private static void Run(ThreadStart body)
        {
            new Thread(body) { IsBackground = true }.Start();
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                lock (clients)
                    clients.Add(c);
                Run(() => Serve(c));
            }
        }

        private void Serve(TcpClient c)
        {
            try
            {
                NetworkStream s = c.GetStream();
                Frame request;
                while ((request = Frame.Read(s)) != null)
                {
                    byte[] reply = Answer(request);
                    if (reply != null)
                        s.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            finally
            {
                lock (clients)
                    clients.Remove(c);
                c.Close();
            }
        }

        /// <summary>Discovery is always clear: [Device_Id u32][Device_Num u32] to whoever asked.</summary>
        private void DiscoveryLoop()
        {
            while (running)
            {
                IPEndPoint from = null;
                byte[] datagram;
                try
                {
                    datagram = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Frame request = Frame.Parse(datagram, datagram.Length);
                if (request == null || request.Code != (byte)Command.Cmd_Broadcast)
                    continue;
                byte[] reply;
                lock (gate)
                {
                    if (!ForMe(request.Device))
                        continue;
                    reply = new Frame
                    {
                        Seq = request.Seq,
                        Device = request.Device,
                        Code = (byte)Command.Cmd_Tamam,
                        Payload = Wire.Concat(Wire.Bytes(deviceId, 4), Wire.Bytes((ulong)deviceNum, 4))
                    }.ToBytes(0);
                }
                try
                {
                    udp.Send(reply, reply.Length, from);
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>Connects to the PC's monitoring port, retrying every second, and prints what the PC sends there.</summary>
        private void MonitorLoop()
        {
            while (running)
            {
                TcpClient c = new TcpClient(AddressFamily.InterNetwork);
                try
                {
                    c.Connect(monitor);
                    lock (monitorGate)
                    {
                        if (!running)
                            return;
                        monitorLink = c;
                    }
                    NetworkStream s = c.GetStream();
                    Frame f;
                    while ((f = Frame.Read(s)) != null)
                        Heard(f);
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
                {
                }
                finally
                {
                    lock (monitorGate)
                        monitorLink = null;
                    c.Close();
                }
                stopped.WaitOne(1000);
            }
        }

        private void Heard(Frame f)
        {
            lock (gate)
            {
                if (ForMe(f.Device))
                    Act((Command)f.Code, StripPrefix(f.Payload));
            }
        }

        /// <summary>
        /// The reply frame for one request, or null for another panel's. An encrypted request is
        /// answered encrypted with the hash held when it came; 70 is always answered in clear; with
        /// Crypto_Comm set, a clear request other than 70 gets Cmd_Hata.
        /// </summary>
        private byte[] Answer(Frame request)
        {
            lock (gate)
            {
                if (!ForMe(request.Device))
                    return null;
                ulong key = passwordHash;
                Command cmd = (Command)request.Code;
                if (request.Encrypted)
                    Wire.Crypt(request.Payload, 0, request.Payload.Length, key);
                Frame reply = new Frame
                {
                    Seq = request.Seq,
                    Device = request.Device,
                    Encrypted = request.Encrypted && cmd != Command.Cmd_Terminal_Id_Oku
                };
                Reply r = !request.Encrypted && CryptoComm && cmd != Command.Cmd_Terminal_Id_Oku
                    ? Fail()
                    : Execute(cmd, StripPrefix(request.Payload));
                reply.Code = (byte)r.Status;
                reply.Payload = r.Data;
                return reply.ToBytes(key);
            }
        }

        private bool ForMe(int device)
        {
            return device == 0 || device == deviceNum;
        }

        /// <summary>Payloads of the newer firmware start with a 4-byte 0x2019100x pack version.</summary>
        private static byte[] StripPrefix(byte[] p)
        {
            if (p.Length >= 4 && (Wire.Get(p, 0, 4) & 0xFFFFFFF0) == 0x20191000)
                return Wire.Slice(p, 4, p.Length - 4);
            return p;
        }

        private void Print(string line)
        {
            Output.WriteLine(line);
            Output.Flush();
        }
    }
}
