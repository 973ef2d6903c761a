// Stand-in for the access-control panel: its state and the answer to every command Devices sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZenroVia;

namespace PanelDevice
{
    public partial class Panel
    {
        // What the identity reply (70) states; with version 1030 and properties 0x1F every newest
        // path of Devices runs.
        private const int Version = 1030;
        private const int UsersPerPacket = 50;
        private const int UserReaderSize = 37;                    // per reader, as UserLib.UserReaders.Encode writes it
        private const int ReaderCount = 16;
        private const int UserSize = 90 + ReaderCount * UserReaderSize;
        private const int LogSize = 20;
        private const int Properties = 0x1F;
        private const int ReaderSize = 80;
        private const int GroupZoneCount = 16;
        private const int GroupZoneSize = 12;
        private const int TimeCodeItem = 7;
        private const int UserCapacity = 10000;
        private const int LogCapacity = 100000;
        private const uint CryptoCommBit = 1u << 19;

        private const byte EventAccessSuccessful = 0;
        private const byte EventUnknownCard = 1;
        private const byte EventForbidden = 2;

        private static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        // Length of each length-prefixed field Read_Readers takes, in the order of the 80-byte record Write_Readers sends.
        private static readonly int[] ReaderFields = { 30, 4, 2, 4, 2, 2, 2, 2, 28, 1, 1, 1, 1 };

        private struct Reply
        {
            public Command Status;
            public byte[] Data;
        }

        /// <summary>A setting kept as the bytes written and read back as they are.</summary>
        private struct Setting
        {
            public Command Write, Read;
            public int Size;
            public ulong Default;

            public Setting(Command write, Command read, int size, ulong dflt)
            {
                Write = write;
                Read = read;
                Size = size;
                Default = dflt;
            }
        }

        private static readonly Setting[] Settings =
        {
            new Setting(Command.Cmd_Options_Yaz, Command.Cmd_Options_Oku, 4, 0),
            new Setting(Command.Cmd_Calisma_Modu_Yaz, Command.Cmd_Calisma_Modu_Oku, 1, (ulong)WorkMode.Offline),
            new Setting(Command.Cmd_Tanitim_Karti_Yaz, Command.Cmd_Tanitim_Karti_Oku, 8, Const.BOS_KART_NO),
            new Setting(Command.Cmd_Silme_Karti_Yaz, Command.Cmd_Silme_Karti_Oku, 8, Const.BOS_KART_NO),
            new Setting(Command.Cmd_Kart_Mask_Value_Yaz, Command.Cmd_Kart_Mask_Value_Oku, 8, Const.BOS_KART_NO),
            new Setting(Command.Cmd_System_Started_Signal_Enable_Yaz, Command.Cmd_System_Started_Signal_Enable_Oku, 1, 0),
            new Setting(Command.Cmd_Alarm_Relay_Duration_of_Readers_Yaz, Command.Cmd_Alarm_Relay_Duration_of_Readers_Oku, 4, 3000),
            new Setting(Command.Cmd_Baudrate_Yaz, Command.Cmd_Baudrate_Oku, 4, 9600),
            new Setting(Command.Cmd_Ethernet_Read_Card_Yaz, Command.Cmd_Ethernet_Read_Card_Oku, 1, 0),
            new Setting(Command.Cmd_Log_Event_Options_Yaz, Command.Cmd_Log_Event_Options_Oku, 8, ulong.MaxValue),
            new Setting(Command.Cmd_Mifare_Card_Info_Yaz, Command.Cmd_Mifare_Card_Info_Oku, 8, 0),
            new Setting(Command.Cmd_Default_Key_Yaz, Command.Cmd_Default_Key_Oku, 6, 0xFFFFFFFFFFFF),
            new Setting(Command.Cmd_Local_Sensor_Sensibility_Yaz, Command.Cmd_Local_Sensor_Sensibility_Oku, 2, 50),
            new Setting(Command.Cmd_Door_Sensor_Sensibility_Yaz, Command.Cmd_Door_Sensor_Sensibility_Oku, 2, 10),
        };

        /// <summary>One access table: records added in packets, read back one by index.</summary>
        private sealed class Table
        {
            public readonly Command Count, Add, Load;
            public readonly int Size;                                 // 0: door zones, [count][count x 5] each
            public readonly List<byte[]> Rows = new List<byte[]>();

            public Table(Command count, Command add, Command load, int size)
            {
                Count = count;
                Add = add;
                Load = load;
                Size = size;
            }
        }

        private readonly Table[] tables =
        {
            new Table(Command.Cmd_Zaman_Kodlari_Sayisi, Command.Cmd_Zaman_Kodu_Ekle, Command.Cmd_Zaman_Kodu_Yukle, TimeCodeItem * 5),
            new Table(Command.Cmd_Tatil_Gunleri_Sayisi, Command.Cmd_Tatil_Gunu_Ekle, Command.Cmd_Tatil_Gunu_Yukle, 50),
            new Table(Command.Cmd_Kapi_Bolgeleri_Sayisi, Command.Cmd_Kapi_Bolgesi_Ekle, Command.Cmd_Kapi_Bolgesi_Yukle, 0),
            new Table(Command.Cmd_Zaman_Bolgeleri_Sayisi, Command.Cmd_Zaman_Bolgesi_Ekle, Command.Cmd_Zaman_Bolgesi_Yukle, 32),
            new Table(Command.Cmd_Access_Gruplari_Sayisi, Command.Cmd_Access_Grubu_Ekle, Command.Cmd_Access_Grubu_Yukle, 21),
        };

        // Identity, users, logs and inputs: kept over factory settings.
        private int deviceNum;
        private uint deviceId;
        private readonly List<byte[]> users = new List<byte[]>();   // 682-byte records as written, in insertion order
        private readonly List<byte[]> logs = new List<byte[]>();
        private int readMark;                                        // first log not yet read by Cmd_Loglari_Oku_Client
        private ulong sensorRegister;                                // physical inputs, as typed on the terminal
        private readonly byte[] sensorEvents = new byte[ReaderCount * 3];

        // Settings: back to their defaults on factory settings.
        private ulong passwordHash;
        private readonly Dictionary<Command, byte[]> kept = new Dictionary<Command, byte[]>();
        private byte[] name;
        private TimeSpan clockOffset;
        private bool alarm;
        private List<byte[]> readers;                                // 80-byte records as Write_Readers builds them
        private byte[] localSensors;                                 // 21-byte relay header and 12-byte sensor body
        private byte[] groupZones;                                   // enable byte and 16 x 12 bytes
        private List<byte[]> network;                                // FIFO items as Write_Network_Settings sends them
        private readonly Dictionary<int, byte[]> bells = new Dictionary<int, byte[]>();

        private uint Options
        {
            get { return (uint)Wire.Get(kept[Command.Cmd_Options_Oku], 0, 4); }
            set { kept[Command.Cmd_Options_Oku] = Wire.Bytes(value, 4); }
        }

        private bool CryptoComm
        {
            get { return (Options & CryptoCommBit) != 0; }
        }

        private DateTime Now()
        {
            return DateTime.Now + clockOffset;
        }

        private void ResetSettings()
        {
            passwordHash = Wire.Hash(new byte[0]);
            foreach (Setting s in Settings)
                kept[s.Read] = Wire.Bytes(s.Default, s.Size);
            name = Encoding.ASCII.GetBytes("PanelDevice".PadRight(30));
            clockOffset = TimeSpan.Zero;
            alarm = false;
            Readers fresh = new Readers();
            readers = Enumerable.Range(0, ReaderCount).Select(i => DefaultReader(fresh[i])).ToList();
            localSensors = DefaultLocalSensors();
            groupZones = new byte[1 + GroupZoneCount * GroupZoneSize];
            network = DefaultNetwork();
            bells.Clear();
            foreach (Table t in tables)
                t.Rows.Clear();
        }

        private static Reply Ok(byte[] data = null)
        {
            return new Reply { Status = Command.Cmd_Tamam, Data = data ?? new byte[0] };
        }

        private static Reply Fail(Command status = Command.Cmd_Hata)
        {
            return new Reply { Status = status, Data = new byte[0] };
        }

        private Reply Execute(Command cmd, byte[] p)
        {
            foreach (Setting s in Settings)
            {
                if (cmd == s.Read)
                    return Ok(kept[s.Read]);
                if (cmd == s.Write)
                {
                    if (p.Length < s.Size)
                        return Fail();
                    kept[s.Read] = Wire.Slice(p, 0, s.Size);
                    return Ok();
                }
            }
            foreach (Table t in tables)
            {
                if (cmd == t.Count)
                    return Ok(Wire.Le32(t.Rows.Count));
                if (cmd == t.Add)
                    return AddRows(t, p);
                if (cmd == t.Load)
                {
                    if (p.Length < 2)
                        return Fail();
                    int index = (int)Wire.Get(p, 0, 2);
                    if (index >= t.Rows.Count)
                        return Fail(Command.Cmd_Veri_Yok);
                    return Ok(t.Size > 0 ? t.Rows[index] : DoorZoneUnits(t.Rows[index]));
                }
            }

            switch (cmd)
            {
                case Command.Cmd_Tamam:                                   // Stop_Process notice "STOPPED_PROCESS"
                    return Ok();
                case Command.Cmd_Terminal_Id_Oku:
                    return Ok(Identity());
                case Command.Cmd_Terminal_Id_Yaz:
                    if (p.Length < 4)
                        return Fail();
                    deviceId = (uint)Wire.Get(p, 0, 4);
                    return Ok();
                case Command.Cmd_Device_No_Oku:
                    return Ok(Wire.Bytes((ulong)deviceNum, 2));
                case Command.Cmd_Device_No_Yaz:
                    if (p.Length < 6 || Wire.Get(p, 0, 4) != deviceId || Wire.Get(p, 4, 2) == 0)
                        return Fail();
                    deviceNum = (int)Wire.Get(p, 4, 2);
                    return Ok();
                case Command.Cmd_Change_Password:
                    if (p.Length < 16 || Wire.Get(p, 0, 8) != passwordHash)
                        return Fail();
                    passwordHash = Wire.Get(p, 8, 8);
                    return Ok();

                // The relay commands here and in Act only print a line and drive nothing, whereas
                // the panel itself switches its relays.
                case Command.Cmd_Tum_Roleleri_Ac:
                    Print("relays all open");
                    return Ok();
                case Command.Cmd_Tum_Roleleri_Kapat:
                    Print("relays all closed");
                    return Ok();
                case Command.Cmd_Alarm_Sinyal_Calistir:
                    alarm = true;
                    Print("alarm on");
                    return Ok();
                case Command.Cmd_Alarm_Sinyal_Durdur:
                    alarm = false;
                    Print("alarm off");
                    return Ok();
                case Command.Cmd_Role_Ac_Kapa:
                    return Act(cmd, p) ? Ok() : Fail();
                case Command.Cmd_Sensorleri_Oku:
                    return Ok(Wire.Concat(Wire.Bytes(sensorRegister, 8), sensorEvents));
                case Command.Cmd_Fabrika_Ayarlari:
                    ResetSettings();
                    Print("factory settings");
                    return Ok();

                case Command.Cmd_Tarih_Oku:
                {
                    DateTime t = Now();
                    return Ok(new[] { (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)t.DayOfWeek });
                }
                case Command.Cmd_Tarih_Yaz:
                    if (p.Length < 3 || p[1] < 1 || p[1] > 12 || p[0] < 1 || p[0] > DateTime.DaysInMonth(2000 + p[2], p[1]))
                        return Fail();
                    clockOffset = new DateTime(2000 + p[2], p[1], p[0]) + Now().TimeOfDay - DateTime.Now;
                    return Ok();
                case Command.Cmd_Saat_Oku:
                {
                    DateTime t = Now();
                    return Ok(new[] { (byte)t.Hour, (byte)t.Minute, (byte)t.Second });
                }
                case Command.Cmd_Saat_Yaz:
                    if (p.Length < 3 || p[0] > 23 || p[1] > 59 || p[2] > 59)
                        return Fail();
                    clockOffset = Now().Date + new TimeSpan(p[0], p[1], p[2]) - DateTime.Now;
                    return Ok();

                // Daylight saving, time sync and access control are bits 1, 2 and 17 of the options word.
                case Command.Cmd_Yaz_Saati_Uygulamasi_Oku:
                    return Ok(new[] { (byte)((Options >> 1) & 1) });
                case Command.Cmd_Yaz_Saati_Uygulamasi_Yaz:
                    return SetOption(1, p);
                case Command.Cmd_Saat_Esitleme_Modu_Oku:
                    return Ok(new[] { (byte)((Options >> 2) & 1) });
                case Command.Cmd_Saat_Esitleme_Modu_Yaz:
                    return SetOption(2, p);
                case Command.Cmd_Access_Control_Status_Oku:
                    return Ok(new[] { (byte)((Options >> 17) & 1) });
                case Command.Cmd_Access_Control_Status_Yaz:
                    return SetOption(17, p);

                case Command.Cmd_Terminal_Adi_Oku:
                    return Ok(name);
                case Command.Cmd_Terminal_Adi_Yaz:
                    name = p;
                    return Ok();
                case Command.Cmd_Terminal_Tipi_Oku:
                    return Ok(Encoding.ASCII.GetBytes(TypeText));
                case Command.Cmd_Terminal_Version_Oku:
                    return Ok(Encoding.ASCII.GetBytes(Version.ToString()));
                case Command.Cmd_Terminal_Seri_No_Oku:
                    return Ok(Encoding.ASCII.GetBytes(SerialText));
                case Command.Cmd_Terminal_Bilgisi_Oku:
                    if (p.Length < 4 || Wire.Get(p, 0, 4) != deviceId)
                        return Fail();
                    return Ok(DeviceInfo());

                case Command.Cmd_Readerlari_Oku:
                    return Ok(ReadersReply());
                case Command.Cmd_Readerlari_Yaz:
                    if (p.Length < 1 || p[0] > ReaderCount || p.Length != 1 + p[0] * ReaderSize)
                        return Fail();
                    for (int i = 0; i < p[0]; i++)
                        readers[i] = Wire.Slice(p, 1 + i * ReaderSize, ReaderSize);
                    return Ok();
                case Command.Cmd_Lokal_Sensorleri_Oku:
                    return Ok(localSensors);
                case Command.Cmd_Lokal_Sensorleri_Yaz:
                    if (p.Length < localSensors.Length)
                        return Fail();
                    localSensors = p;
                    return Ok();
                case Command.Cmd_Group_Access_Zones_Oku:
                    return Ok(groupZones);
                case Command.Cmd_Group_Access_Zones_Yaz:
                    if (p.Length != groupZones.Length)
                        return Fail();
                    groupZones = p;
                    return Ok();
                case Command.Cmd_Network_Settings_Oku:
                    return Ok(NetworkReply());
                case Command.Cmd_Network_Settings_Yaz:
                {
                    List<byte[]> items = Items(p);
                    if (items == null)
                        return Fail();
                    network = items;
                    return Ok();
                }
                case Command.Cmd_Zil_Programi_Oku:
                {
                    if (p.Length < 1)
                        return Fail();
                    byte[] day;
                    return Ok(bells.TryGetValue(p[0], out day) ? day : Enumerable.Repeat((byte)0xFF, 400).ToArray());
                }
                case Command.Cmd_Zil_Programi_Yaz:
                    if (p.Length < 1 || (p.Length - 1) % 4 != 0)
                        return Fail();
                    bells[p[p.Length - 1]] = Wire.Slice(p, 0, p.Length - 1);
                    return Ok();

                case Command.Cmd_Access_Gruplarini_Sil:
                    foreach (Table t in tables)
                        t.Rows.Clear();
                    return Ok();

                case Command.Cmd_Kullanici_Kapasitesi:
                    return Ok(Wire.Le32(UserCapacity));
                case Command.Cmd_Kullanici_Sayisi:
                    return Ok(Wire.Le32(users.Count));
                case Command.Cmd_Kullanicilari_Sil:
                    users.Clear();
                    return Ok();
                // [header][records]: Write_Users repeats the same header on every packet, so its bit 0
                // ("the panel was empty") cannot mean "replace all"; records are added or replaced by
                // card, keeping the runtime fields that header bits 2-7 protect.
                case Command.Cmd_Kullanici_Ekle:
                    if (p.Length < 1 || (p.Length - 1) % UserSize != 0)
                        return Fail();
                    for (int at = 1; at < p.Length; at += UserSize)
                        if (!PutUser(Wire.Slice(p, at, UserSize), p[0]))
                            return Fail(Command.Cmd_Bellek_Hatasi);
                    return Ok();
                case Command.Cmd_Tek_Kullanici_Ekle:
                    if (p.Length != UserSize)
                        return Fail();
                    return PutUser(p) ? Ok() : Fail(Command.Cmd_Bellek_Hatasi);
                case Command.Cmd_Kullanici_Oku:
                {
                    if (p.Length < 8)
                        return Fail();
                    int u = FindUser(Wire.Get(p, 0, 8));
                    return Ok(u < 0 ? new byte[UserSize] : users[u]);
                }
                case Command.Cmd_Kullanicilari_Oku:
                    return Ok(Wire.Concat(users.ToArray()));
                case Command.Cmd_Kullanici_Sil:                           // [card]...
                    if (p.Length % 8 != 0)
                        return Fail();
                    for (int at = 0; at < p.Length; at += 8)
                        users.RemoveAll(r => Wire.Get(r, 0, 8) == Wire.Get(p, at, 8));
                    return Ok();
                case Command.Cmd_Kullanici_Gecis_Durumunu_Degistir:       // [card][access byte]...
                    if (p.Length % 9 != 0)
                        return Fail();
                    for (int at = 0; at < p.Length; at += 9)
                    {
                        int u = FindUser(Wire.Get(p, at, 8));
                        if (u >= 0)
                            users[u][8] = p[at + 8];
                    }
                    return Ok();
                case Command.Cmd_Kullanicilara_Kontor_Yaz:               // [card][credit: bit 15 used, value in bits 0-14]...
                    if (p.Length % 10 != 0)
                        return Fail();
                    for (int at = 0; at < p.Length; at += 10)
                    {
                        int u = FindUser(Wire.Get(p, at, 8));
                        ulong credit = Wire.Get(p, at + 8, 2);
                        if (u >= 0)
                            Wire.Put(users[u], 38, (credit & 0x8000) != 0 ? ((credit & 0x7FFF) << 1) | 1 : 0, 2);
                    }
                    return Ok();

                case Command.Cmd_Log_Kapasitesi:
                    return Ok(Wire.Le32(LogCapacity));
                case Command.Cmd_Log_Sayisi:
                    return Ok(Wire.Le32(logs.Count));
                case Command.Cmd_Loglari_Sil:
                    logs.Clear();
                    readMark = 0;
                    return Ok();
                case Command.Cmd_Loglari_Oku:                             // [delete after reading]
                {
                    byte[] all = Wire.Concat(logs.ToArray());
                    if (p.Length > 0 && p[0] != 0)
                    {
                        logs.Clear();
                        readMark = 0;
                    }
                    return Ok(all);
                }
                case Command.Cmd_Loglari_Oku_Client:                      // [count u32]: the next unread ones
                {
                    if (p.Length < 4)
                        return Fail();
                    int n = (int)Math.Min(Wire.Get(p, 0, 4), (ulong)(logs.Count - readMark));
                    byte[] some = Wire.Concat(logs.GetRange(readMark, n).ToArray());
                    readMark += n;
                    return Ok(some);
                }
                case Command.Cmd_Log_Rollback:
                    if (p.Length < 8)
                        return Fail();
                    readMark -= (int)Math.Min(Wire.Get(p, 0, 8), (ulong)readMark);
                    return Ok();
                case Command.PCmd_Log_Rollforward:
                    if (p.Length < 8)
                        return Fail();
                    readMark += (int)Math.Min(Wire.Get(p, 0, 8), (ulong)(logs.Count - readMark));
                    return Ok();
            }
            return Fail(Command.Cmd_Gecersiz);
        }

        /// <summary>Relay, sound and screen requests, from the command connection or the monitoring link: one line each.</summary>
        private bool Act(Command cmd, byte[] p)
        {
            switch (cmd)
            {
                case Command.Cmd_Role_Ac_Kapa:                            // [relay][open][ms u32][led u32] or [relay][open][s u16]
                    if (p.Length < 2)
                        return false;
                    if (p[1] == 0)
                        Print("relay " + (p[0] + 1) + " close");
                    else if (p.Length >= 10)
                        Print("relay " + (p[0] + 1) + " open " + Wire.Get(p, 2, 4) + " ms, led " + Wire.Get(p, 6, 4) + " ms");
                    else if (p.Length >= 4)
                        Print("relay " + (p[0] + 1) + " open " + Wire.Get(p, 2, 2) + " s");
                    else
                        return false;
                    return true;
                case Command.Cmd_Relay_Trigger:                           // [relay][ms u32][led u32][reader][sound]
                    if (p.Length < 11)
                        return false;
                    Print("relay " + (p[0] + 1) + " trigger " + Wire.Get(p, 1, 4) + " ms, led " + Wire.Get(p, 5, 4) +
                          " ms, reader " + p[9] + ", sound " + (SoundType)p[10]);
                    return true;
                case Command.Cmd_Sound:                                   // [reader][sound]
                    if (p.Length < 2)
                        return false;
                    Print("sound " + (SoundType)p[1] + " on reader " + p[0]);
                    return true;
                case Command.Cmd_Monitoring_Response:                     // MessageInfo.Encode, prefix stripped
                {
                    List<byte[]> m = Items(p);
                    if (m == null || m.Count < 20)
                        return false;
                    Print("message \"" + Global.ToString(m[7], true) + "\" for " + Number(m[2]) + " s" +
                          (Number(m[1]) != 0 ? ", clear screen" : "") + ", icon " + (IconType)Number(m[4]) +
                          ", relays " + RelayList(Number(m[17])) + " for " + Number(m[15]) + " ms, led " + Number(m[16]) +
                          " ms, reader " + Number(m[18]) + ", sound " + (SoundType)Number(m[19]));
                    return true;
                }
            }
            return false;
        }

        private Reply SetOption(int bit, byte[] p)
        {
            if (p.Length < 1)
                return Fail();
            Options = p[0] != 0 ? Options | (1u << bit) : Options & ~(1u << bit);
            return Ok();
        }

        private Reply AddRows(Table t, byte[] p)
        {
            List<byte[]> rows = new List<byte[]>();
            for (int at = 0; at < p.Length;)
            {
                int size = t.Size > 0 ? t.Size : 1 + 5 * p[at];
                if (at + size > p.Length)
                    return Fail();
                rows.Add(Wire.Slice(p, at, size));
                at += size;
            }
            if (rows.Count == 0)
                return Fail();
            t.Rows.AddRange(rows);
            return Ok();
        }

        /// <summary>A door zone as Read_Door_Zone takes it: 6-byte units, anti-passback in 2 bytes, no count byte.</summary>
        private static byte[] DoorZoneUnits(byte[] zone)
        {
            byte[] r = new byte[zone[0] * 6];
            for (int i = 0; i < zone[0]; i++)
            {
                int w = 1 + i * 5, o = i * 6;
                r[o] = zone[w];
                r[o + 2] = zone[w + 1];
                r[o + 3] = zone[w + 2];
                r[o + 4] = zone[w + 3];
                r[o + 5] = zone[w + 4];
            }
            return r;
        }

        private int FindUser(ulong card)
        {
            return users.FindIndex(r => Wire.Get(r, 0, 8) == card);
        }

        // [header bit, offset in a reader's block, length] of the per-reader runtime fields but the status bits.
        private static readonly int[][] ProtectedReaderFields =
        {
            new[] { 16, 8, 1 }, new[] { 32, 19, 1 }, new[] { 32, 24, 1 }, new[] { 64, 11, 4 }, new[] { 128, 35, 2 }
        };

        /// <summary>
        /// A record written with Update_Users' header over the one held for its card, with the held
        /// value put back wherever a bit protects it: 4 anti-passback status (status bits 2-3), 8 credit,
        /// 16 daily access count, 32 the periods' access rights, 64 last access time, 128 lifetime
        /// access count; all but credit in every reader's block.
        /// </summary>
        private static byte[] Protected(byte[] record, byte[] held, byte header)
        {
            if ((header & 8) != 0)
                Buffer.BlockCopy(held, 38, record, 38, 2);
            for (int r = UserSize - ReaderCount * UserReaderSize; r < UserSize; r += UserReaderSize)
            {
                if ((header & 4) != 0)
                    record[r] = (byte)((record[r] & ~0x0C) | (held[r] & 0x0C));
                foreach (int[] f in ProtectedReaderFields)
                    if ((header & f[0]) != 0)
                        Buffer.BlockCopy(held, r + f[1], record, r + f[1], f[2]);
            }
            return record;
        }

        /// <summary>Adds a record, or replaces the one held for its card keeping what header bits 2-7 protect.</summary>
        private bool PutUser(byte[] record, byte header = 0)
        {
            int u = FindUser(Wire.Get(record, 0, 8));
            if (u >= 0)
                users[u] = Protected(record, users[u], header);
            else if (users.Count < UserCapacity)
                users.Add(record);
            else
                return false;
            return true;
        }

        private void AddLog(byte[] log)
        {
            if (logs.Count >= LogCapacity)
            {
                logs.RemoveAt(0);
                if (readMark > 0)
                    readMark--;
            }
            logs.Add(log);
        }

        private byte[] Identity()
        {
            return Wire.Concat(
                Wire.Bytes(deviceId, 4), Wire.Bytes(Version, 4), Wire.Bytes(UsersPerPacket, 4),
                Wire.Bytes(UserSize, 4), Wire.Bytes(UserSize, 4), Wire.Bytes(LogSize, 4),
                Wire.Bytes(ReaderCount, 4), Wire.Bytes(Properties, 4), Wire.Bytes(0, 8),
                Wire.Bytes(ReaderSize, 4), Wire.Bytes(UserReaderSize, 4), Wire.Bytes(UserReaderSize, 4),
                Wire.Bytes(GroupZoneCount, 4), Wire.Bytes(GroupZoneSize, 4), Wire.Bytes((ulong)groupZones.Length, 4),
                Wire.Bytes(0, 4), Wire.Bytes(TimeCodeItem, 4), Wire.Bytes(Options, 4));
        }

        private const string TypeText = "PanelDevice stand-in";

        private string SerialText
        {
            get { return deviceId.ToString("X8"); }
        }

        /// <summary>Command 65, as ExtractDeviceInfo reads it: one length byte before each field.</summary>
        private byte[] DeviceInfo()
        {
            bool commonWorking = readers.Any(r => r[60] != 0);
            MemoryStream m = new MemoryStream();
            foreach (byte[] f in new[]
            {
                name, Encoding.ASCII.GetBytes(TypeText), Encoding.ASCII.GetBytes(Version.ToString()),
                Encoding.ASCII.GetBytes(SerialText), kept[Command.Cmd_Baudrate_Oku], kept[Command.Cmd_Calisma_Modu_Oku],
                new[] { (byte)(alarm ? 1 : 0) }, kept[Command.Cmd_Tanitim_Karti_Oku], kept[Command.Cmd_Silme_Karti_Oku],
                kept[Command.Cmd_Alarm_Relay_Duration_of_Readers_Oku], new[] { (byte)(commonWorking ? 1 : 0) }
            })
            {
                m.WriteByte((byte)Math.Min(f.Length, 255));
                m.Write(f, 0, Math.Min(f.Length, 255));
            }
            return m.ToArray();
        }

        /// <summary>Command 79, as Read_Readers parses it: a count field, then each record split into length-prefixed fields.</summary>
        private byte[] ReadersReply()
        {
            MemoryStream m = new MemoryStream();
            m.WriteByte(1);
            m.WriteByte((byte)readers.Count);
            foreach (byte[] r in readers)
            {
                int at = 0;
                foreach (int n in ReaderFields)
                {
                    m.WriteByte((byte)n);
                    m.Write(r, at, n);
                    at += n;
                }
            }
            return m.ToArray();
        }

        /// <summary>A reader as Write_Readers would send it at version 1030.</summary>
        private static byte[] DefaultReader(Reader r)
        {
            byte[] readerName = Enumerable.Repeat((byte)' ', 30).ToArray();
            byte[] text = Encoding.Default.GetBytes(r.Name.Trim());
            Buffer.BlockCopy(text, 0, readerName, 0, Math.Min(text.Length, 30));
            return Wire.Concat(
                readerName, Wire.Bytes(r.Relay_Duration.Relay, 4), Wire.Bytes(r.Relay_Duration.Led_Ok, 2),
                Wire.Bytes(r.WorkGroup.Group_Id, 2), Wire.Bytes(r.WorkGroup.Parent_Group_Id, 2),
                Wire.Bytes(r.Card_Read_Rate, 2), Wire.Bytes(r.Repeated_Card_Duration, 2),
                BitConverter.GetBytes(r.Relays.Encode()), BitConverter.GetBytes(r.Interlock_Readers.Encode()),
                new[]
                {
                    Flag(r.Access_Forbidden),
                    (byte)r.Sensors.Sensor1.TaskState, (byte)r.Sensors.Sensor2.TaskState, (byte)r.Sensors.SensorE.TaskState,
                    (byte)r.Sensors.Sensor1.ActiveSignal, (byte)r.Sensors.Sensor2.ActiveSignal, (byte)r.Sensors.SensorE.ActiveSignal,
                    (byte)r.Password_Usage, (byte)r.Card_Byte_Direction, (byte)r.Work_Mode, Flag(r.GDM.Enable), (byte)r.GDM.Duration,
                    (byte)r.CommonWorking, (byte)r.GDM.Interlock, Flag(r.Common_Inclusion)
                },
                r.Sensors.Encode_NoLogs(),
                new[] { Flag(r.Use_Credit), Flag(r.Two_Man_Rule), (byte)r.Encode_Led2_Signals(), (byte)r.Led2_Relay_Num },
                Wire.Bytes(r.Wiegand_Invert.Encode(), 8),
                new[] { r.Service_Days.Encode(), Flag(r.Time_Counter_Mode), r.Door_Open_Remained_Duration, Flag(r.No_Daylight_Access_Counting) });
        }

        /// <summary>What Write_Local_Sensor_Settings would send for a new LocalSensorSettings, prefix left out.</summary>
        private static byte[] DefaultLocalSensors()
        {
            LocalSensorSettings s = new LocalSensorSettings();
            MemoryStream m = new MemoryStream();
            foreach (LocalSensorRelay t in new[] { s.Triggered_Relays.Emergency, s.Triggered_Relays.Fire, s.Triggered_Relays.Alarm })
            {
                m.WriteByte(Flag(t.Enabled));
                m.Write(Wire.Bytes(t.Relays.Encode(), 2), 0, 2);
                m.Write(Wire.Bytes(t.Relay_Duration, 4), 0, 4);
            }
            byte[] body = s.Encode();
            m.Write(body, 0, body.Length);
            return m.ToArray();
        }

        /// <summary>The panel's own network settings, as Write_Network_Settings items at version 1030.</summary>
        private List<byte[]> DefaultNetwork()
        {
            NTPInfo ntp = new NTPInfo();
            byte[] none = { 0, 0, 0, 0 };
            return new List<byte[]>
            {
                new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, none, none, none, none,
                Wire.Bytes(0, 2), Wire.Bytes((ulong)Port, 2), new byte[1], new byte[1], new byte[1], new byte[1],
                Wire.Bytes(3000, 4), new byte[0], new byte[0], Wire.Bytes(1300, 4), new byte[1], new byte[1],
                Global.ToBytes(ntp.Server_Name, true), Global.ToBytes(ntp.Server_IP, true),
                Wire.Bytes(ntp.Server_Port, 2), Wire.Bytes(ntp.RequestTime, 4)
            };
        }

        /// <summary>
        /// Command 97, as NetworkSettings.Decode reads it: the six IPs byte-reversed (it reads them
        /// lowest byte first) and the pack-version item 0x20191002 right after TCP_MTU.
        /// </summary>
        private byte[] NetworkReply()
        {
            List<byte[]> items = network.Select((item, i) => i < 6 ? item.Reverse().ToArray() : item).ToList();
            items.Insert(Math.Min(16, items.Count), Wire.Bytes(0x20191002, 4));
            MemoryStream m = new MemoryStream();
            foreach (byte[] item in items)
            {
                m.Write(Wire.Bytes((ulong)item.Length, 2), 0, 2);
                m.Write(item, 0, item.Length);
            }
            return m.ToArray();
        }

        /// <summary>The items of a FIFOMini buffer (a u16 length before each); null when one runs past the end.</summary>
        private static List<byte[]> Items(byte[] p)
        {
            List<byte[]> items = new List<byte[]>();
            for (int at = 0; at < p.Length;)
            {
                if (at + 2 > p.Length)
                    return null;
                int n = (int)Wire.Get(p, at, 2);
                if (at + 2 + n > p.Length)
                    return null;
                items.Add(Wire.Slice(p, at + 2, n));
                at += 2 + n;
            }
            return items;
        }

        private static ulong Number(byte[] item)
        {
            return Wire.Get(item, 0, item.Length);
        }

        private static string RelayList(ulong mask)
        {
            string list = string.Join(",", Enumerable.Range(0, 16).Where(i => ((mask >> i) & 1) != 0).Select(i => (i + 1).ToString()));
            return list.Length > 0 ? list : "none";
        }

        private static byte Flag(bool b)
        {
            return (byte)(b ? 1 : 0);
        }
    }
}
