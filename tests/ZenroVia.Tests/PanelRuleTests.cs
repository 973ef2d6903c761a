// Rules the jobs rest on, through Devices against the stand-in panel: the encrypted exchange,
// access tables and users sent in several packets, every field of a user record, and the network
// settings' field limits.
using System;
using System.Linq;
using Xunit;

namespace ZenroVia.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts its own panel and Devices,
    /// and Dispose stops that panel afterwards.
    /// </summary>
    public class PanelRuleTests : IDisposable
    {
        private const string Source = PanelFixture.Address;
        private const int Device_Num = PanelFixture.Device_Num;
        /// <summary>
        /// Field initializers run before the constructor body, so the panel is already started when
        /// its port is read.
        /// </summary>
        private readonly PanelFixture Panel = new PanelFixture();
        private readonly int Port;
        private readonly Devices Device = new Devices();

        public PanelRuleTests()
        {
            Port = Panel.Port;
        }

        public void Dispose()
        {
            Panel.Dispose();
        }

        /// <summary>
        /// Gathers the nine option fields into one array so a single Assert.Equal compares them
        /// element by element.
        /// </summary>
        private static object[] Fields(Devices.DeviceOptions Options)
        {
            return new object[]
            {
                Options.Daylight_Saving_Time, Options.TimeSync_Mode, Options.Web_Request, Options.Restart_Time, Options.Access_Control,
                Options.Crypto_Web_Request, Options.Crypto_Comm, Options.Card_Data_Read_Enable, Options.Language
            };
        }

        [Fact]
        public void Options_come_back_as_written_over_the_encrypted_exchange()
        {
            // TimeSync_Mode and Crypto_Web_Request keep their defaults, so they are compared at
            // those values.
            Devices.DeviceOptions Options = new Devices.DeviceOptions
            {
                Daylight_Saving_Time = true,
                Web_Request = true,
                Restart_Time = new DateTime(2000, 1, 1, 3, 15, 0),
                Access_Control = true,
                Crypto_Comm = true,
                Card_Data_Read_Enable = true,
                Language = Devices.DeviceLanguage.langEN
            };
            Devices.DeviceOptions Back = new Devices.DeviceOptions();
            // Starts true so the final Assert.False shows that Read_Crypto_Comm overwrote it.
            bool Crypto = true;
            try
            {
                // The password goes from empty to s3cret before the options write turns on
                // Crypto_Comm, so the read-back and the calls after it run with Crypto_Comm on.
                Assert.True(Device.Change_Password(Source, Port, Device_Num, "", "s3cret"));
                Assert.True(Device.Write_Device_Options(Source, Port, Device_Num, Options));
                Assert.True(Device.Read_Device_Options(Source, Port, Device_Num, Back));
                Assert.Equal(Fields(Options), Fields(Back));
                // Turning Crypto_Comm off by itself must come back as false.
                Assert.True(Device.Write_Crypto_Comm(Source, Port, Device_Num, false));
                Assert.True(Device.Read_Crypto_Comm(Source, Port, Device_Num, ref Crypto));
                Assert.False(Crypto);
            }
            finally
            {
                // Cleanup results are not asserted, so a failure inside the try stays the reported
                // one; the password change names s3cret as the current password.
                Device.Write_Device_Options(Source, Port, Device_Num, new Devices.DeviceOptions());
                Device.Change_Password(Source, Port, Device_Num, "s3cret", "");
            }
        }

        [Fact]
        public void Access_tables_longer_than_one_packet_come_back_whole()
        {
            AccessLib.TimeCodes Time_Codes = new AccessLib.TimeCodes();
            AccessLib.HolidayGroups Holidays = new AccessLib.HolidayGroups();
            AccessLib.DoorZones Door_Zones = new AccessLib.DoorZones();
            AccessLib.TimeZones Time_Zones = new AccessLib.TimeZones();
            AccessLib.AccessGroups Groups = new AccessLib.AccessGroups();
            // One more of each than Devices puts in a packet: 80, 60, 45, 90 and 135.
            for (int i = 0; i < 81; i++)
            {
                AccessLib.TimeCode Code = Time_Codes.Add();
                // Fields follow i so the last record is predictable: for i = 80, Hour1 = 8, Min1 =
                // 20 and AccessLimit = 80.
                Code[0].Hour1 = (byte)(i % 24);
                Code[0].Min1 = (byte)(i % 60);
                Code[0].Hour2 = 23;
                Code[0].Min2 = 59;
                Code[0].AccessLimit = (byte)i;
                // The relay index runs 1 to 16 and is set on slot 4 only; i = 80 sets relay 1,
                // which Encode reports as bit 0, while slot 0 has no relay set and encodes to 0.
                Code[4].Relays[(i % 16) + 1] = true;
            }
            for (int i = 0; i < 61; i++)
            {
                AccessLib.Holiday Holiday = Holidays.Add();
                // For i = 60 the holiday keeps time code 60, with month 60 % 12 + 1 = 1 and day 60
                // % 28 + 1 = 5.
                Holiday.TimeCode = (short)i;
                AccessLib.HolidayItem Item = Holiday.Add();
                Item.Month = (byte)(i % 12 + 1);
                Item.Day = (byte)(i % 28 + 1);
            }
            for (int i = 0; i < 46; i++)
            {
                // Each zone gets one door; for i = 44 that is door 13, anti-passback value 2 (read
                // back as TimeLimited), limit 440 and no credit.
                AccessLib.Door Door = Door_Zones.Add().Add();
                Door.Door_Num = (byte)(i % 16 + 1);
                Door.Anti_Passback = (AccessLib.AntiPassbackUsage)(i % 3);
                Door.Time_Limitation = (ushort)(i * 10);
                Door.Credit_Usage = i % 2 == 1;
            }
            // A second door, number 2, puts two doors in the last zone; read back, each door sits
            // at index Door_Num − 1, so door 2 is at 1 and door 14 at 13.
            Door_Zones[45].Add().Door_Num = 2;
            for (int i = 0; i < 91; i++)
                Time_Zones.Add().Sunday_DoorZone = (short)i;
            for (int i = 0; i < 136; i++)
            {
                // Codes run 1000 to 1135; i = 135 is odd, giving method value 1, which the
                // read-back expects as Forbidden, and slot 7 holds 135 while slot 0 is never set
                // and comes back as -1.
                AccessLib.AccessGroup Group = Groups.Add(1000 + i);
                Group.Access_Method = (AccessLib.AccessMethod)(i % 2);
                Group.Time_Zones[7] = (short)i;
            }

            // One call sends all five tables, each longer than a single packet.
            Assert.True(Device.Write_Access_Groups(Source, Port, Device_Num, Time_Codes, Holidays, Door_Zones, Time_Zones, Groups));
            Assert.Equal(new uint[] { 81, 61, 46, 91, 136 }, new[]
            {
                Count(Device.Read_Time_Code_Count), Count(Device.Read_Holidays_Count), Count(Device.Read_Door_Zone_Count),
                Count(Device.Read_Time_Zone_Count), Count(Device.Read_Access_Group_Count)
            });

            AccessLib.TimeCode Code_Back = new AccessLib.TimeCode();
            // Index 80 is the last of 81 time codes; 81 is past the end and the read returns
            // false.
            Assert.True(Device.Read_Time_Code(Source, Port, Device_Num, 80, Code_Back));
            Assert.Equal(new[] { 8, 20, 23, 59, 80, 0 }, new int[] { Code_Back[0].Hour1, Code_Back[0].Min1, Code_Back[0].Hour2, Code_Back[0].Min2, Code_Back[0].AccessLimit, Code_Back[0].Relays.Encode() });
            Assert.Equal(1 << 0, Code_Back[4].Relays.Encode());
            Assert.False(Device.Read_Time_Code(Source, Port, Device_Num, 81, Code_Back));

            AccessLib.Holiday Holiday_Back = new AccessLib.Holiday();
            Assert.True(Device.Read_Holiday(Source, Port, Device_Num, 60, Holiday_Back));
            Assert.Equal(60, Holiday_Back.TimeCode);
            Assert.Equal(new[] { 1, 5 }, new int[] { Holiday_Back[0].Month, Holiday_Back[0].Day });

            AccessLib.DoorZone Zone_Back = new AccessLib.DoorZone();
            Assert.True(Device.Read_Door_Zone(Source, Port, Device_Num, 44, Zone_Back));
            Assert.Equal(13, Zone_Back[12].Door_Num);
            Assert.Equal(AccessLib.AntiPassbackUsage.TimeLimited, Zone_Back[12].Anti_Passback);
            Assert.Equal(440, Zone_Back[12].Time_Limitation);
            Assert.False(Zone_Back[12].Credit_Usage);
            Assert.True(Device.Read_Door_Zone(Source, Port, Device_Num, 45, Zone_Back));
            Assert.Equal(new[] { 2, 14 }, new int[] { Zone_Back[1].Door_Num, Zone_Back[13].Door_Num });
            Assert.Equal(AccessLib.AntiPassbackUsage.NotAntiPassbackUsage, Zone_Back[1].Anti_Passback);
            Assert.True(Zone_Back[13].Credit_Usage);

            AccessLib.TimeZone Zone_Time_Back = new AccessLib.TimeZone();
            Assert.True(Device.Read_Time_Zone(Source, Port, Device_Num, 90, Zone_Time_Back));
            Assert.Equal(90, Zone_Time_Back.Sunday_DoorZone);

            AccessLib.AccessGroup Group_Back = new AccessLib.AccessGroup();
            Assert.True(Device.Read_Access_Group(Source, Port, Device_Num, 135, Group_Back));
            Assert.Equal(1135, Group_Back.GroupCode);
            Assert.Equal(AccessLib.AccessMethod.Forbidden, Group_Back.Access_Method);
            Assert.Equal(new short[] { -1, 135 }, new[] { Group_Back.Time_Zones[0], Group_Back.Time_Zones[7] });
        }

        /// <summary>
        /// Matches the shape of the five count readers so Count can call any of them.
        /// </summary>
        private delegate bool CountReader(string Source, int Port, int Device_Num, ref uint Count);

        /// <summary>
        /// Calls the reader against this test's panel, asserts it succeeded and returns the count
        /// it filled in.
        /// </summary>
        private uint Count(CountReader Read)
        {
            uint Result = 0;
            Assert.True(Read(Source, Port, Device_Num, ref Result));
            return Result;
        }

        /// <summary>
        /// Three users that between them set the user record fields; one card number is wider than
        /// 32 bits, and both user tests below start from this set.
        /// </summary>
        internal static UserLib.Users Sample_Users()
        {
            UserLib.Users Users = new UserLib.Users();

            UserLib.User User = Users.Add(0x8C30AB0AUL);
            User.User_Name = "Ayşe Kaya";
            User.Password = 12345;
            // A negative credit must survive the round trip.
            User.Credit = -1;
            // 98765432101 is above the 32-bit limit of 4294967295, so it compares equal only if
            // the field holds more than 32 bits.
            User.Registration_Number = 98765432101;
            User.Access_Group = 3;
            User.Relays[2] = true;
            User.Relays[5] = true;
            User.PGM_Info.AccessCapacity = 2;
            User.PGM_Info[0] = 0x15513FB20AUL;
            User.PGM_Info[1] = 0x0734567890123456UL;
            // Period 1 of reader 1 runs 07:30 to 08:00, given on a year-1 date.
            User.Readers.Reader1.Time_Zones.Period1.SetValue(new DateTime(1, 1, 1, 7, 30, 0), new DateTime(1, 1, 1, 8, 0, 0), 1u);

            User = Users.Add(0x9C4BAE0AUL);
            User.Password = 987654321;
            User.Credit = 30;
            User.Registration_Number = 543210;
            // The second user changes only reader 1, so the other readers keep their defaults, and
            // those defaults must also come back unchanged.
            User.Readers[1].Daily_Access_Number.AccessLimit = 9;
            User.Readers[1].Daily_Access_Number.AccessCount = 4;
            User.Readers[1].Access_Group = 8;
            User.Readers[1].Access_Days.Monday = false;
            User.Readers[1].Access_Days.Holidays = false;
            User.Readers[1].Time_Limit = 10;
            // Last access keeps its seconds, while the lifetime times below are given in whole
            // minutes.
            User.Readers[1].Last_Access_Time = new DateTime(2024, 5, 6, 7, 8, 9);
            User.Readers[1].Status.Reader_Direction = UserLib.UserReader.ReaderDirection.Direction_Banned;
            User.Readers[1].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Soft;
            User.Readers[1].Status.Credit = true;
            User.Readers[1].Lifetime.BeginTime = new DateTime(2015, 11, 23, 15, 0, 0);
            User.Readers[1].Lifetime.EndTime = new DateTime(2015, 11, 30, 23, 59, 0);
            User.Readers[1].Lifetime.AccessLimit = 30;
            User.Readers[1].Lifetime.AccessCount = 7;
            User.Readers[1].Status.Admin = true;
            User.Readers[1].Status.ParentGroup_Inside = true;
            User.Readers[1].Status.Two_Man_Rule_Use_Type = 2;
            User.Readers[1].Relays[3] = true;
            User.Readers[1].Relays[16] = true;

            User = Users.Add(0xCCD8AE0A3654UL);
            User.User_Name = "  Mehmet Can Öztürk Yılmaz ";            // trimmed, cut to 20 and padded
            // Indexes Readers[15], so a user has at least 16 readers, and only this one is
            // disabled.
            User.Readers[15].Status.Disable = true;
            User.Access_Info.Forbidden = true;
            User.Credit = 0;
            User.Registration_Number = 6789;
            return Users;
        }

        /// <summary>
        /// Compares every user field and every reader of Expected; PGM_Info, Access_Days and
        /// Time_Zones are compared through their ToString text.
        /// </summary>
        private static void Assert_Same_User(UserLib.User Expected, UserLib.User Actual)
        {
            Assert.Equal(Expected.Card_Info, Actual.Card_Info);
            string Name = Expected.User_Name.Trim();
            // The name is trimmed and cut to 20 characters: "Mehmet Can Öztürk Yılmaz" becomes
            // "Mehmet Can Öztürk Yı", with no padding in the read-back.
            Assert.Equal(Name.Substring(0, Math.Min(Name.Length, 20)), Actual.User_Name);
            Assert.Equal(Expected.Access_Info.Forbidden, Actual.Access_Info.Forbidden);
            Assert.Equal(Expected.Password, Actual.Password);
            Assert.Equal(Expected.Credit, Actual.Credit);
            Assert.Equal(Expected.Registration_Number, Actual.Registration_Number);
            Assert.Equal(Expected.Access_Group, Actual.Access_Group);
            Assert.Equal(Expected.Relays.Encode(), Actual.Relays.Encode());
            Assert.Equal(Expected.PGM_Info.ToString(), Actual.PGM_Info.ToString());
            // Actual must have at least as many readers as Expected, or the indexing fails.
            for (int i = 0; i < Expected.Readers.Count(); i++)
            {
                UserLib.UserReader E = Expected.Readers[i], A = Actual.Readers[i];
                Assert.Equal(E.Access_Group, A.Access_Group);
                Assert.Equal(E.Access_Days.ToString(), A.Access_Days.ToString());
                Assert.Equal(E.Time_Limit, A.Time_Limit);
                Assert.Equal(E.Daily_Access_Number.AccessLimit, A.Daily_Access_Number.AccessLimit);
                Assert.Equal(E.Daily_Access_Number.AccessCount, A.Daily_Access_Number.AccessCount);
                Assert.Equal(E.Last_Access_Time, A.Last_Access_Time);
                Assert.Equal(E.Time_Zones.ToString(), A.Time_Zones.ToString());
                Assert.Equal(E.Status.Reader_Direction, A.Status.Reader_Direction);
                Assert.Equal(E.Status.Anti_Passback_Status, A.Status.Anti_Passback_Status);
                Assert.Equal(E.Status.Credit, A.Status.Credit);
                Assert.Equal(E.Status.Admin, A.Status.Admin);
                Assert.Equal(E.Status.Disable, A.Status.Disable);
                Assert.Equal(E.Status.ParentGroup_Inside, A.Status.ParentGroup_Inside);
                Assert.Equal(E.Status.Two_Man_Rule_Use_Type, A.Status.Two_Man_Rule_Use_Type);
                Assert.Equal(E.Relays.Encode(), A.Relays.Encode());
                Assert.Equal(E.Lifetime.AccessCount, A.Lifetime.AccessCount);
                Assert.Equal(E.Lifetime.BeginTime, A.Lifetime.BeginTime);
                Assert.Equal(E.Lifetime.EndTime, A.Lifetime.EndTime);
                Assert.Equal(E.Lifetime.AccessLimit, A.Lifetime.AccessLimit);
            }
        }

        [Fact]
        public void Users_written_come_back_from_Read_Users_and_Read_User()
        {
            // The three sample users plus the 60 added below make 63.
            UserLib.Users Users = Sample_Users(), Back = new UserLib.Users();
            UserLib.User One = new UserLib.User();
            ulong Count = 0;
            for (int i = 0; i < 60; i++)                                // more than one packet of 50
                Users.Add(0x5000UL + (ulong)i).Password = (ulong)i;

            Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));
            Assert.True(Device.Read_User_Count(Source, Port, Device_Num, ref Count));
            Assert.Equal(63UL, Count);
            Assert.True(Device.Read_Users(Source, Port, Device_Num, Back));
            Assert.Equal(63, Back.Count());
            // Back[i] is matched to Users[i], so Read_Users must return the users in the order
            // written.
            for (int i = 0; i < Users.Count(); i++)
                Assert_Same_User(Users[i], Back[i]);

            // Looks up by card number: the second sample card is found, while 0x77 was never
            // written and fails.
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x9C4BAE0AUL, One));
            Assert_Same_User(Users[1], One);
            Assert.False(Device.Read_User(Source, Port, Device_Num, 0x77UL, One));
        }

        [Fact]
        public void Update_Users_keeps_the_runtime_fields_it_protects_and_replaces_the_rest()
        {
            UserLib.Users Users = Sample_Users();
            UserLib.User Back = new UserLib.User();
            Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));

            // Both runtime fields change locally after the write; with this flag combination the
            // panel keeps the credit of 30 but takes the new access count of 5.
            Users[1].Credit = 999;
            Users[1].Readers[1].Daily_Access_Number.AccessCount = 5;
            Assert.True(Device.Update_Users(Source, Port, Device_Num, Users, false, true, false, false, false, false));
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x9C4BAE0AUL, Back));
            Assert.Equal(30, Back.Credit);
            Assert.Equal(5, Back.Readers[1].Daily_Access_Number.AccessCount);
        }

        [Fact]
        public void Network_settings_come_back_with_names_cut_to_their_fields()
        {
            // Domain_Name has 70 characters and File_Path 300; the read-back holds the first 64
            // and 256, while Server_IP and the form-data type come back as written.
            NetworkSettings Settings = new NetworkSettings
            {
                DNS2 = "0.0.0.0", Server_IP = "10.20.30.40", Domain_Name = new string('d', 70), File_Path = new string('f', 300),
                Method = HTTPMethod.Post, Form_Data_Type = HTTPFormDataType.MultipartFormDataSingleParam
            };
            NetworkSettings Back = new NetworkSettings();

            Assert.True(Device.Write_Network_Settings(Source, Port, Device_Num, Settings));
            Assert.True(Device.Read_Network_Settings(Source, Port, Device_Num, Back));
            Assert.Equal(new string('d', 64), Back.Domain_Name);
            Assert.Equal(new string('f', 256), Back.File_Path);
            Assert.Equal("10.20.30.40", Back.Server_IP);
            Assert.Equal(HTTPFormDataType.MultipartFormDataSingleParam, Back.Form_Data_Type);
        }
    }
}
