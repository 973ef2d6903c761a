/*
 * Models a panel user and packs the per-reader part of it into the fixed byte blocks the panel
 * exchanges. A User owns one each of access info, relays, PGM info and a UserReaders set, all
 * created in its constructor and reached only through getters, so callers edit them in place;
 * Users holds users in insertion order. Encoding goes downward: UserReaders.Encode asks each
 * UserReader for its block, and a UserReader concatenates its status byte, days, counters, relays,
 * last access time, two UserHourPeriod blocks and a lifetime block in one fixed order. Decode runs
 * the same path backwards at fixed offsets, so the field order in UserReader.Encode, the offsets
 * in UserReader.Decode and KAYIT_UZUNLUGU have to change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    /// <summary>
    /// The fixed Guid and the AutoDual class interface expose the class to COM with its public
    /// members on a generated dual interface; every nested class below carries its own pair the
    /// same way.
    /// </summary>
    [Guid("588482FE-0367-43E2-A8AA-A8B51627D41C"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class UserLib
    {
        /// <summary>
        /// Two bits per reader. None (0) is the state a new reader status starts with.
        /// </summary>
        public enum AntiPassbackStatus
        {
            None = 0,
            Soft = 1,
            /// <summary>
            /// UserReaderStatus keeps this value in two bits, so only 0 to 3 survive an encode; a
            /// value of 4 would be masked down to 0.
            /// </summary>
            Hard = 2
        }

        #region USER RELAYS CLASS
        /// <summary>
        /// Sixteen relays, 1-based, packed the same way as a reader's relays: relay N at bit N-1.
        /// </summary>
        [Guid("604148D9-5C78-4F59-9CF6-DEEBFBDF9688"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserRelays : Reader.ReaderRelays
        {
        }
        #endregion

        #region ACCESS INFO CLASS
        // Kullanıcının geçiş durumu, tek bayt
        [Guid("B03E4828-F058-4DC8-8071-94D79BED2AEB"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class AccessInfo
        {
            private Boolean Yasakli;                                    // Geçiş yasak mı?

            public AccessInfo()
            {
                Yasakli = false;
            }
            public Boolean Forbidden
            {
                get { return Yasakli; }
                set { Yasakli = value; }
            }
            /// <summary>
            /// Bit 0 set means access is allowed, as the older one-byte form has it.
            /// </summary>
            public Byte Encode()
            {
                // Only bit 0 is ever set, so the result is 0 for forbidden and 1 for allowed.
                return (Byte)(Yasakli ? 0 : 1);
            }
            public void Decode(Byte Value)
            {
                // Only bit 0 is read and the other seven are dropped: 0x01 and 0xFF both mean
                // allowed, 0x00 and 0xFE forbidden, and decoding 0xFF then encoding gives back
                // 0x01.
                Yasakli = (Value & 1) == 0;
            }
            public override string ToString()
            {
                return Yasakli ? "Geçiş Yasak" : "Normal Geçiş";
            }
        }
        #endregion

        #region USER PGM INFO CLASS
        /// <summary>
        /// A capacity byte and five card numbers, 41 bytes on the wire.
        /// </summary>
        [Guid("C7C7A004-1B7A-449D-A9AF-DFF62CD917B1"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserPGMInfo
        {
            private UInt32 Kapasite;
            /// <summary>
            /// Sized once from Const.PGM_KART_SAYISI; Encode, Decode and UserCapacity all take
            /// their slot count from this length, and a new instance holds only zeros, which
            /// ToString treats as empty slots.
            /// </summary>
            private UInt64[] Kartlar = new UInt64[Const.PGM_KART_SAYISI];

            public UInt32 AccessCapacity
            {
                get { return Kapasite; }
                set { Kapasite = value; }
            }
            /// <summary>
            /// Index 0 to 4; outside that range the array access throws.
            /// </summary>
            public UInt64 this[Int32 Index]
            {
                get { return Kartlar[Index]; }
                set { Kartlar[Index] = value; }
            }
            public Int32 UserCapacity()
            {
                return Kartlar.Length;
            }
            public Byte[] Encode()
            {
                Byte[] Buf = new Byte[0];
                // The capacity goes out as its low byte only: 300 is sent as 44 and reads back as
                // 44.
                Global.AddByte(ref Buf, (Byte)Kapasite);
                // Each card takes 8 bytes after the capacity byte, so card i starts at 1 + i × 8,
                // the offset Decode reads it from.
                for (int i = 0; i < Kartlar.Length; i++)
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Kartlar[i], 8));
                return Buf;
            }
            public void Decode(Byte[] Buf)
            {
                // Reads the layout Encode writes, capacity byte first; this method does not check
                // the length of Buf itself, so the buffer should hold the capacity byte and 8
                // bytes for every slot.
                Kapasite = (UInt32)Global.Veri_Sayisal(Buf, 0, 1);
                for (int i = 0; i < Kartlar.Length; i++)
                    Kartlar[i] = Global.Veri_Sayisal(Buf, 1 + i * 8, 8);
            }
            /// <summary>
            /// Empty slots (card 0) are left out, as in "AccessCapacity: 2, Cards: 10, 20".
            /// </summary>
            public override string ToString()
            {
                // Kapasite is shown as held, not cut to the byte Encode would send, and a card of
                // 0 in a middle slot is skipped just like a trailing one.
                return "AccessCapacity: " + Kapasite.ToString() + ", Cards: " + String.Join(", ", Kartlar.Where(K => K != 0));
            }
        }
        #endregion

        #region DAILY ACCESS NUMBER CLASS
        [Guid("F0810CF5-5FF4-45EF-9792-DAA6776C5D63"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class DailyAccessNumber
        {
            /// <summary>
            /// Both counts are single bytes, 0 to 255, written as they are at offsets 7 and 8 of a
            /// UserReader block.
            /// </summary>
            private Byte FAccessLimit;                                  // Günlük geçiş hakkı
            private Byte FAccessCount;                                  // Bugünkü geçiş sayısı

            public Byte AccessLimit
            {
                get { return FAccessLimit; }
                set { FAccessLimit = value; }
            }
            public Byte AccessCount
            {
                get { return FAccessCount; }
                set { FAccessCount = value; }
            }
        }
        #endregion

        #region ACCESS DAYS CLASS
        /// <summary>
        /// The reader's service days, Monday to Sunday at bits 0 to 6, with holidays at bit 7.
        /// Every day starts allowed.
        /// </summary>
        [Guid("F1392CC0-A6B2-40CB-BF09-B9D71F010A23"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class AccessDays : Reader.ServiceDays
        {
            /// <summary>
            /// The base class knows nothing of this field; UserReader.Encode ORs it into bit 7 of
            /// the days byte and UserReader.Decode sets it from the same bit.
            /// </summary>
            public bool Holidays = true;

            public override string ToString()
            {
                string Result = base.ToString();
                // A comma goes in only when the base text is not empty, so with no days listed the
                // result is just "Tatil".
                if (Holidays)
                    Result += (Result != "" ? ", " : "") + "Tatil";
                return Result;
            }
        }
        #endregion

        #region USER LIFETIME CLASS
        /// <summary>
        /// A validity window and an access limit within it, 12 bytes through
        /// Devices.Encode_Lifetime.
        /// </summary>
        [Guid("8FCA3B9D-70BB-4A64-97DB-2C28EDE2CA06"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserLifetime
        {
            /// <summary>
            /// Both times start at the same fixed base time as the other DateTime fields in this
            /// file, and the limit and count at 0; all four go out through Devices.Encode_Lifetime
            /// in UserReader.Encode.
            /// </summary>
            private DateTime FBeginTime = new DateTime(2000, 1, 1, 0, 0, 0);
            private DateTime FEndTime = new DateTime(2000, 1, 1, 0, 0, 0);
            private Int32 FAccessLimit;
            private Int32 FAccessCount;

            public DateTime BeginTime
            {
                get { return FBeginTime; }
                set { FBeginTime = value; }
            }
            public DateTime EndTime
            {
                get { return FEndTime; }
                set { FEndTime = value; }
            }
            public Int32 AccessLimit
            {
                get { return FAccessLimit; }
                set { FAccessLimit = value; }
            }
            public Int32 AccessCount
            {
                get { return FAccessCount; }
                set { FAccessCount = value; }
            }
        }
        #endregion

        #region USER HOUR PERIOD CLASS
        // Gün içindeki bir zaman dilimi ve o dilimdeki geçiş hakkı
        [Guid("DD453F37-460F-4B2A-9A1D-6F0E493FC8D6"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserHourPeriod
        {
            private DateTime Baslangic = new DateTime(2000, 1, 1, 0, 0, 0);
            private DateTime Bitis = new DateTime(2000, 1, 1, 0, 0, 0);
            private UInt32 Gecis_Hakki;

            /// <summary>
            /// Only the time of day of both times counts; the date is ignored.
            /// </summary>
            public void SetValue(DateTime BeginTime, DateTime EndTime, UInt32 AccessLimit)
            {
                // Nothing is checked here: an end before the begin, or a limit above 255, is kept
                // as given and the limit is only cut when Encode packs it into one byte.
                Baslangic = BeginTime;
                Bitis = EndTime;
                Gecis_Hakki = AccessLimit;
            }
            internal Byte[] Encode()
            {
                UInt32 Dakika1, Dakika2;
                Byte[] Buf = new Byte[0];
                // Five bytes in all: two for each time as Devices.Encode_DateTime gives it, then
                // one for the limit, the same offsets Decode reads from P.
                Devices.Encode_DateTime(out Dakika1, true, true, Baslangic);
                Devices.Encode_DateTime(out Dakika2, true, true, Bitis);
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Dakika1, 2));
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Dakika2, 2));
                // The limit keeps its low byte only, so 256 is sent as 0.
                Global.AddByte(ref Buf, (Byte)Gecis_Hakki);
                return Buf;
            }
            internal void Decode(Byte[] Buf, int P)
            {
                // Reads from offset P inside a larger buffer, so UserReader passes its whole block
                // with P at 15 and 20 instead of copying five bytes out.
                Devices.Decode_DateTime(Global.Veri_Sayisal(Buf, P, 2), 1, out Baslangic);
                Devices.Decode_DateTime(Global.Veri_Sayisal(Buf, P + 2, 2), 1, out Bitis);
                // Read from one byte, so the limit comes back as 0 to 255 whatever was set before
                // encoding.
                Gecis_Hakki = (UInt32)Global.Veri_Sayisal(Buf, P + 4, 1);
            }
            /// <summary>
            /// As in "07:30-08:00 (1)", the access limit in brackets.
            /// </summary>
            public override string ToString()
            {
                // HH is the 24-hour clock, so a begin at 7 pm prints as 19:00, and the dates of
                // both times are not shown.
                return Baslangic.ToString("HH:mm") + "-" + Bitis.ToString("HH:mm") + " (" + Gecis_Hakki.ToString() + ")";
            }
        }
        #endregion

        #region USER TIME ZONES CLASS
        [Guid("5717C74A-69FC-4738-B625-168A735AC4E7"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserTimeZones
        {
            /// <summary>
            /// Created once per instance with only getters, so callers change a period through
            /// SetValue on the object they get, and UserReader encodes that same object.
            /// </summary>
            private UserHourPeriod FPeriod1 = new UserHourPeriod();
            private UserHourPeriod FPeriod2 = new UserHourPeriod();

            public UserHourPeriod Period1
            {
                get { return FPeriod1; }
            }
            public UserHourPeriod Period2
            {
                get { return FPeriod2; }
            }
            public override string ToString()
            {
                return "Period1: " + FPeriod1.ToString() + ", Period2: " + FPeriod2.ToString();
            }
        }
        #endregion

        #region USER READER STATUS CLASS
        /// <summary>
        /// One status byte (direction bits 0-1, anti-passback bits 2-3, then Disable, Admin,
        /// Credit and ParentGroup_Inside at bits 4 to 7) and the two-man rule byte.
        /// </summary>
        [Guid("8F97463D-0472-4A22-9AB5-69A5112C2C2D"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserReaderStatus
        {
            public UserReader.ReaderDirection Reader_Direction;
            public AntiPassbackStatus Anti_Passback_Status;
            public Boolean Disable;
            public Boolean Admin;
            public Boolean Credit;
            public Boolean ParentGroup_Inside;
            /// <summary>
            /// Not part of the status byte: UserReader writes it as the byte right after the status
            /// byte and sets it directly on decode.
            /// </summary>
            public Byte Two_Man_Rule_Use_Type;

            internal Byte Encode()
            {
                // Each enum is masked to two bits so it cannot spill into the next field. Example:
                // Out, Hard and Admin give 1 | (2 << 2) | (1 << 5) = 41, that is 0x29.
                return (Byte)(((int)Reader_Direction & 3) | (((int)Anti_Passback_Status & 3) << 2) |
                              (Convert.ToByte(Disable) << 4) | (Convert.ToByte(Admin) << 5) |
                              (Convert.ToByte(Credit) << 6) | (Convert.ToByte(ParentGroup_Inside) << 7));
            }
            internal void Decode(Byte Value)
            {
                // A value of 3 in bits 0-1 has no named direction; the cast keeps it as the number
                // 3, and the same holds for anti-passback in bits 2-3.
                Reader_Direction = (UserReader.ReaderDirection)(Value & 3);
                Anti_Passback_Status = (AntiPassbackStatus)((Value >> 2) & 3);
                Disable = Global.Bit_Al1(Value, 4);
                Admin = Global.Bit_Al1(Value, 5);
                Credit = Global.Bit_Al1(Value, 6);
                ParentGroup_Inside = Global.Bit_Al1(Value, 7);
            }
        }
        #endregion

        #region USER READER CLASS
        /// <summary>
        /// A user's settings on one reader; KAYIT_UZUNLUGU bytes on the wire.
        /// </summary>
        [Guid("997AB16D-85AB-4783-B237-B743C23EE7FE"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserReader
        {
            /// <summary>
            /// None (0) is the direction a new reader status starts with.
            /// </summary>
            public enum ReaderDirection
            {
                None = 0,
                Out = 1,
                Direction_Banned = 2
            }

            /// <summary>
            /// The sum of the fields Encode writes, 1+1+2+1+2+1+1+2+4+5+5+12, and the end of the
            /// last read in Decode, 25 + 12; the field order, the offsets and this value must
            /// change together.
            /// </summary>
            internal const int KAYIT_UZUNLUGU = 37;

            /// <summary>
            /// These parts are created with the reader and only exposed through getters, so callers
            /// edit them in place and Encode reads the edited objects.
            /// </summary>
            private UserReaderStatus FStatus = new UserReaderStatus();
            /// <summary>
            /// Starts at AccessLib.NO_ID, the same value the Access_Group of a new User starts
            /// with.
            /// </summary>
            private Int16 FAccess_Group = AccessLib.NO_ID;
            private AccessDays FAccess_Days = new AccessDays();
            private UInt16 FTime_Limit;
            private DailyAccessNumber FDaily_Access_Number = new DailyAccessNumber();
            private UserRelays FRelays = new UserRelays();
            private DateTime FLast_Access_Time = new DateTime(2000, 1, 1, 0, 0, 0);
            private UserTimeZones FTime_Zones = new UserTimeZones();
            private UserLifetime FLifetime = new UserLifetime();

            public UserReaderStatus Status
            {
                get { return FStatus; }
            }
            public Int16 Access_Group
            {
                get { return FAccess_Group; }
                set { FAccess_Group = value; }
            }
            public AccessDays Access_Days
            {
                get { return FAccess_Days; }
            }
            public UInt16 Time_Limit
            {
                get { return FTime_Limit; }
                set { FTime_Limit = value; }
            }
            public DailyAccessNumber Daily_Access_Number
            {
                get { return FDaily_Access_Number; }
            }
            public UserRelays Relays
            {
                get { return FRelays; }
            }
            public DateTime Last_Access_Time
            {
                get { return FLast_Access_Time; }
                set { FLast_Access_Time = value; }
            }
            public UserTimeZones Time_Zones
            {
                get { return FTime_Zones; }
            }
            public UserLifetime Lifetime
            {
                get { return FLifetime; }
            }

            /// <summary>
            /// Status 2, access group 2, days 1, time limit 2, daily limit and count 2, relays 2,
            /// last access time 4 (seconds since 2000), two periods 5 each and the lifetime 12.
            /// </summary>
            internal Byte[] Encode()
            {
                UInt32 Saniye;
                Byte[] Buf = new Byte[0];
                // Passed by ref to Devices.Encode_Lifetime and appended afterwards as it stands
                // after the call; Decode takes 12 bytes from offset 25.
                Byte[] Lifetime_Buf = new Byte[12];
                Global.AddByte(ref Buf, FStatus.Encode());
                // The two-man rule byte sits at offset 1, between the status byte and the access
                // group, where Decode reads it.
                Global.AddByte(ref Buf, FStatus.Two_Man_Rule_Use_Type);
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(FAccess_Group, 2));
                // Holidays forces bit 7 over whatever the days Encode gives; on decode the same
                // byte goes to Access_Days.Decode and its bit 7 to Holidays.
                Global.AddByte(ref Buf, (Byte)(FAccess_Days.Encode() | (FAccess_Days.Holidays ? 0x80 : 0)));
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(FTime_Limit, 2));
                Global.AddByte(ref Buf, FDaily_Access_Number.AccessLimit);
                Global.AddByte(ref Buf, FDaily_Access_Number.AccessCount);
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(FRelays.Encode(), 2));
                // The last access time takes four bytes, against two for each period time, at
                // offsets 11 to 14.
                Devices.Encode_DateTime(out Saniye, false, false, FLast_Access_Time);
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Saniye, 4));
                Global.AddBytes(ref Buf, FTime_Zones.Period1.Encode());
                Global.AddBytes(ref Buf, FTime_Zones.Period2.Encode());
                Devices.Encode_Lifetime(ref Lifetime_Buf, FLifetime.BeginTime, FLifetime.EndTime, FLifetime.AccessLimit, FLifetime.AccessCount);
                Global.AddBytes(ref Buf, Lifetime_Buf);
                return Buf;
            }
            /// <summary>
            /// Buf[0] to Buf[8] are indexed directly and would throw IndexOutOfRangeException on a
            /// short array; UserReaders.Decode brings each block to KAYIT_UZUNLUGU with
            /// Global.SetLength before calling here.
            /// </summary>
            internal void Decode(Byte[] Buf)
            {
                DateTime Begin, End;
                Int32 AccessLimit, AccessCount;
                FStatus.Decode(Buf[0]);
                FStatus.Two_Man_Rule_Use_Type = Buf[1];
                // Offsets follow the order of Encode: access group 2, days 4, time limit 5, daily
                // counts 7 and 8, relays 9, last access 11, periods 15 and 20, lifetime 25.
                FAccess_Group = (Int16)Global.Veri_Sayisal(Buf, 2, 2);
                FAccess_Days.Decode(Buf[4]);
                FAccess_Days.Holidays = Global.Bit_Al1(Buf[4], 7);
                FTime_Limit = (UInt16)Global.Veri_Sayisal(Buf, 5, 2);
                FDaily_Access_Number.AccessLimit = Buf[7];
                FDaily_Access_Number.AccessCount = Buf[8];
                FRelays.Decode((UInt32)Global.Veri_Sayisal(Buf, 9, 2));
                Devices.Decode_DateTime(Global.Veri_Sayisal(Buf, 11, 4), 0, out FLast_Access_Time);
                FTime_Zones.Period1.Decode(Buf, 15);
                FTime_Zones.Period2.Decode(Buf, 20);
                // Locals take the out values because properties cannot be passed as out arguments;
                // the four assignments below copy them into the existing Lifetime object.
                Devices.Decode_Lifetime(Global.GetBytes(Buf, 25, 12), out Begin, out End, out AccessLimit, out AccessCount);
                FLifetime.BeginTime = Begin;
                FLifetime.EndTime = End;
                FLifetime.AccessLimit = AccessLimit;
                FLifetime.AccessCount = AccessCount;
            }
        }
        #endregion

        #region USER READERS CLASS
        [Guid("343C2E55-D32C-435C-AF89-3011EF3F37F3"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class UserReaders
        {
            private UserReader[] Okuyucular;

            public UserReaders()
            {
                // Every slot gets a reader, so the indexer never gives null, and there are always
                // Const.MAX_READER_CAPACITY of them however many readers a device reports.
                Okuyucular = new UserReader[Const.MAX_READER_CAPACITY];
                for (int i = 0; i < Okuyucular.Length; i++)
                    Okuyucular[i] = new UserReader();
            }
            /// <summary>
            /// 0-based: index 0 is Reader1.
            /// </summary>
            public UserReader this[Int32 Index]
            {
                // An index outside 0 to Count() - 1 throws IndexOutOfRangeException from the
                // array.
                get { return Okuyucular[Index]; }
            }
            public UserReader Reader1
            {
                get { return Okuyucular[0]; }
            }
            public Int32 Count()
            {
                return Okuyucular.Length;
            }
            /// <summary>
            /// UserReader_Size bytes for each of the device's Reader_Count readers; each block is
            /// cut or zero-padded to the size the device gives.
            /// </summary>
            public Byte[] Encode(Devices.ReadDeviceIdRec Device_Rec)
            {
                Byte[] Buf = new Byte[0];
                // The loop runs to the Reader_Count of the device, not to the array: readers past
                // Okuyucular.Length go out as empty blocks brought to size, and slots past
                // Reader_Count are not sent.
                for (int i = 0; i < Device_Rec.Reader_Count; i++)
                {
                    Byte[] Block = (i < Okuyucular.Length) ? Okuyucular[i].Encode() : new Byte[0];
                    // Example: a UserReader_Size of 40 turns each 37-byte block into 40 bytes, so
                    // 4 readers give 160; a size of 32 cuts off the last 5 bytes, the end of the
                    // lifetime.
                    Global.SetLength(ref Block, (int)Device_Rec.UserReader_Size);
                    Global.AddBytes(ref Buf, Block);
                }
                return Buf;
            }
            public void Decode(Byte[] Buf, Devices.ReadDeviceIdRec Device_Rec)
            {
                // Readers past the count of the device, or past the array, are left as they were;
                // nothing here clears them.
                for (int i = 0; (i < Device_Rec.Reader_Count) && (i < Okuyucular.Length); i++)
                {
                    // Block i starts at i × UserReader_Size, as Encode lays them out, and is then
                    // brought to KAYIT_UZUNLUGU so UserReader.Decode can read every offset even
                    // when the block of the device is shorter.
                    Byte[] Block = Global.GetBytes(Buf, i * (int)Device_Rec.UserReader_Size, (int)Device_Rec.UserReader_Size);
                    Global.SetLength(ref Block, UserReader.KAYIT_UZUNLUGU);
                    Okuyucular[i].Decode(Block);
                }
            }
        }
        #endregion

        #region USER CLASS
        [Guid("84BF130F-29F0-4822-9681-A3FB696C10BC"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class User
        {
            private UInt64 Kart_No;                                     // Kart numarası
            private String Kullanici_Adi;
            private AccessInfo FAccess_Info;
            private UInt64 Sifre;
            private Int32 Kontor;                                       // -1: kontör kullanılmaz
            private Int64 Sicil_No;
            private UserRelays FRelays;
            private UserPGMInfo FPGM_Info;
            private UserReaders FReaders;
            private Int16 Gecis_Grubu;

            public User()
            {
                Kart_No = 0;
                Kullanici_Adi = "";
                FAccess_Info = new AccessInfo();
                Sifre = 0;
                // Starts at -1, the Int32 form of NoCreditUsage.
                Kontor = -1;
                Sicil_No = 0;
                FRelays = new UserRelays();
                FPGM_Info = new UserPGMInfo();
                // Each new User builds Const.MAX_READER_CAPACITY UserReader objects, each with all
                // its parts, so a large user list costs that many objects per user.
                FReaders = new UserReaders();
                Gecis_Grubu = AccessLib.NO_ID;
            }
            public UInt64 Card_Info
            {
                // Read-only here; Set_Card_Info changes it, and Users.Add calls that on every user
                // it creates.
                get { return Kart_No; }
            }
            public void Set_Card_Info(UInt64 Card_Info)
            {
                Kart_No = Card_Info;
            }
            public String User_Name
            {
                get { return Kullanici_Adi; }
                set { Kullanici_Adi = value; }
            }
            public AccessInfo Access_Info
            {
                get { return FAccess_Info; }
            }
            public UInt64 Password
            {
                get { return Sifre; }
                set { Sifre = value; }
            }
            public Int32 Credit
            {
                get { return Kontor; }
                set { Kontor = value; }
            }
            /// <summary>
            /// The credit value meaning "no credit use"; as an Int32 it is -1.
            /// </summary>
            public UInt32 NoCreditUsage
            {
                // Compare Credit with -1, not with this property: Credit == NoCreditUsage widens
                // both sides to long, and -1 never equals 4294967295.
                get { return 0xFFFFFFFF; }
            }
            public Int64 Registration_Number
            {
                get { return Sicil_No; }
                set { Sicil_No = value; }
            }
            public UserRelays Relays
            {
                get { return FRelays; }
            }
            public UserPGMInfo PGM_Info
            {
                get { return FPGM_Info; }
            }
            public UserReaders Readers
            {
                get { return FReaders; }
            }
            public Int16 Access_Group
            {
                get { return Gecis_Grubu; }
                set { Gecis_Grubu = value; }
            }
            /// <summary>
            /// Lists the readers whose anti-passback status is set, as in "Reader1: Soft, Reader3:
            /// Hard"; an empty string when none is.
            /// </summary>
            public String AntiPassbackStatusToString()
            {
                string Result = "";
                // Walks all the slots, not just the readers of a device; slot i prints as
                // Reader(i+1), and a value with no name, such as 3, prints as the number.
                for (int i = 0; i < FReaders.Count(); i++)
                    if (FReaders[i].Status.Anti_Passback_Status != AntiPassbackStatus.None)
                        Result += ", Reader" + (i + 1).ToString() + ": " + FReaders[i].Status.Anti_Passback_Status.ToString();
                // Every entry starts with ", ", so the first two characters are cut once at least
                // one reader has been listed.
                if (Result.Length > 0)
                    Result = Result.Substring(2);
                return Result;
            }
        }
        #endregion

        #region USERS CLASS
        [Guid("3A151C77-9AE1-4FAB-A995-8E0BF137B090"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class Users
        {
            private List<User> L;                                   // Kullanıcı listesi

            public Users()
            {
                L = new List<User>();
            }
            /// <summary>
            /// Adds a user with the given card number and returns it to be filled in place.
            /// </summary>
            public User Add(UInt64 Card_Info)
            {
                // There is no check for a card already in the list: adding the same card twice
                // gives two users with it.
                User U = new User();
                U.Set_Card_Info(Card_Info);
                L.Add(U);
                return U;
            }
            public User this[Int32 Index]
            {
                // An index outside 0 to Count() - 1 throws ArgumentOutOfRangeException from the
                // list.
                get { return L[Index]; }
            }
            public Int32 Count()
            {
                return L.Count();
            }
            public void Clear()
            {
                L.Clear();
            }
        }
        #endregion
    }
}
