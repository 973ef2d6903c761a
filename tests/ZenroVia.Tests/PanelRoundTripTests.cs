// Round trips through Devices, as the demo calls it, against the stand-in for the access-control panel.
using System;
using Xunit;

namespace ZenroVia.Tests
{
    public class PanelRoundTripTests : IClassFixture<PanelFixture>
    {
        private const string Source = PanelFixture.Address;
        private const int Device_Num = PanelFixture.Device_Num;
        private readonly PanelFixture Fixture;
        private readonly int Port;
        private readonly Devices Device = new Devices();

        public PanelRoundTripTests(PanelFixture Fixture)
        {
            this.Fixture = Fixture;
            Port = Fixture.Port;
        }

        [Fact]
        public void Device_id_and_number_come_back_as_written_and_discovery_finds_them()
        {
            const uint New_Id = 0xBB001720;
            uint Id = 0, Version = 0, Readers = 0;
            try
            {
                Assert.True(Device.Read_Device_Id(Source, Port, Device_Num, ref Id, ref Version, ref Readers));
                Assert.Equal(PanelFixture.Device_Id, Id);
                Assert.Equal(1030u, Version);
                Assert.Equal(16u, Readers);

                Assert.True(Device.Write_Device_Id(Source, Port, Device_Num, New_Id));
                Assert.True(Device.Read_Device_Id(Source, Port, Device_Num, ref Id, ref Version, ref Readers));
                Assert.Equal(New_Id, Id);

                Assert.False(Device.Device_Num_Change(Source, Port, Device_Num, PanelFixture.Device_Id, 7));
                Assert.True(Device.Device_Num_Change(Source, Port, Device_Num, New_Id, 7));
                Assert.True(Device.Device_Control(Source, Port, 7));

                BroadcastManagement.Broadcast Finder = new BroadcastManagement.Broadcast();
                Assert.True(Finder.Start(Source, Port, BroadcastManagement.BroadcastOperationType.biBroadcast));
                Assert.Equal(1, Finder.Devices.Count());
                Assert.Equal(New_Id, Finder.Devices[0].Device_Id);
                Assert.Equal(7, Finder.Devices[0].Device_Num);
            }
            finally
            {
                Device.Write_Device_Id(Source, Port, 0, PanelFixture.Device_Id);
                Device.Device_Num_Change(Source, Port, 0, PanelFixture.Device_Id, Device_Num);
            }
        }

        [Fact]
        public void Panel_settings_come_back_as_written()
        {
            bool Flag = false;
            uint Value = 0;
            WorkMode Mode = WorkMode.None;

            Assert.True(Device.Write_System_Started_Signal_Status(Source, Port, Device_Num, true));
            Assert.True(Device.Read_System_Started_Signal_Status(Source, Port, Device_Num, ref Flag));
            Assert.True(Flag);
            Assert.True(Device.Write_Daylight_Saving_Time(Source, Port, Device_Num, true));
            Assert.True(Device.Read_Daylight_Saving_Time(Source, Port, Device_Num, ref Flag));
            Assert.True(Flag);
            Assert.True(Device.Write_TimeSync_Mode(Source, Port, Device_Num, true));
            Assert.True(Device.Read_TimeSync_Mode(Source, Port, Device_Num, ref Flag));
            Assert.True(Flag);
            Assert.True(Device.Write_Access_Control_Status(Source, Port, Device_Num, true));
            Assert.True(Device.Read_Access_Control_Status(Source, Port, Device_Num, out Flag));
            Assert.True(Flag);
            Assert.True(Device.Write_Ethernet_Read_Card_Mode(Source, Port, Device_Num, true));
            Assert.True(Device.Read_Ethernet_Read_Card_Mode(Source, Port, Device_Num, out Flag));
            Assert.True(Flag);

            Assert.True(Device.Write_Alarm_Relay_Duration_of_Readers(Source, Port, Device_Num, 10000));
            Assert.True(Device.Read_Alarm_Relay_Duration_of_Readers(Source, Port, Device_Num, ref Value));
            Assert.Equal(10000u, Value);
            Assert.True(Device.Write_Baudrate(Source, Port, Device_Num, 115200));
            Assert.True(Device.Read_Baudrate(Source, Port, Device_Num, ref Value));
            Assert.Equal(115200u, Value);
            Assert.True(Device.Write_Local_Sensor_Sensibility(Source, Port, Device_Num, 100));
            Assert.True(Device.Read_Local_Sensor_Sensibility(Source, Port, Device_Num, ref Value));
            Assert.Equal(100u, Value);
            Assert.True(Device.Write_Door_Sensor_Sensibility(Source, Port, Device_Num, 25));
            Assert.True(Device.Read_Door_Sensor_Sensibility(Source, Port, Device_Num, ref Value));
            Assert.Equal(25u, Value);
            Assert.True(Device.Write_Work_Mode(Source, Port, Device_Num, WorkMode.OnOffline));
            Assert.True(Device.Read_Work_Mode(Source, Port, Device_Num, ref Mode));
            Assert.Equal(WorkMode.OnOffline, Mode);
        }

        [Fact]
        public void Card_settings_come_back_as_written()
        {
            ulong Card = 1;
            byte[] Key = new byte[6];

            Assert.True(Device.Write_Presentation_Card(Source, Port, Device_Num, 0x1234567890));
            Assert.True(Device.Read_Presentation_Card(Source, Port, Device_Num, ref Card));
            Assert.Equal(0x1234567890UL, Card);
            Assert.True(Device.Write_Deleting_Card(Source, Port, Device_Num, 0));
            Assert.True(Device.Read_Deleting_Card(Source, Port, Device_Num, ref Card));
            Assert.Equal(0UL, Card);
            Assert.True(Device.Write_Card_Mask_Value(Source, Port, Device_Num, 0xFFFFFFFF));
            Assert.True(Device.Read_Card_Mask_Value(Source, Port, Device_Num, ref Card));
            Assert.Equal(0xFFFFFFFFUL, Card);

            Assert.True(Device.Write_Default_Key(Source, Port, Device_Num, new byte[] { 1, 2, 3, 4, 5, 6 }));
            Assert.True(Device.Read_Default_Key(Source, Port, Device_Num, ref Key));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, Key);

            Assert.True(Device.Write_Mifare_Card_Settings(Source, Port, Device_Num, 0x201F03, 5, 3, 1, 0, DESFireRandomIdCardReadType.RandomID_Only, true));
            Assert.True(Device.Read_Mifare_Card_Settings(Source, Port, Device_Num, out uint App_Id, out byte Data_File, out byte Data_Sector,
                out byte Credit_File, out byte Credit_Sector, out DESFireRandomIdCardReadType Read_Type, out bool Encrypted));
            Assert.Equal(0x201F03u, App_Id);
            Assert.Equal(new byte[] { 5, 3, 1, 0 }, new[] { Data_File, Data_Sector, Credit_File, Credit_Sector });
            Assert.Equal(DESFireRandomIdCardReadType.RandomID_Only, Read_Type);
            Assert.True(Encrypted);
        }

        [Fact]
        public void Date_and_time_come_back_as_written()
        {
            DateTime Date = DateTime.MinValue, Time = DateTime.MinValue;

            Assert.True(Device.Write_Date(Source, Port, Device_Num, new DateTime(2031, 7, 19)));
            Assert.True(Device.Write_Time(Source, Port, Device_Num, new DateTime(2000, 1, 1, 17, 4, 55)));
            Assert.True(Device.Read_Date(Source, Port, Device_Num, ref Date));
            Assert.True(Device.Read_Time(Source, Port, Device_Num, ref Time));
            Assert.Equal(new DateTime(2031, 7, 19), Date);
            Assert.InRange(Time, new DateTime(2000, 1, 1, 17, 4, 55), new DateTime(2000, 1, 1, 17, 4, 58));
        }

        [Fact]
        public void Name_and_settings_come_back_in_the_device_info()
        {
            string Name = "";
            FindDeviceInfo Info = new FindDeviceInfo();

            Assert.True(Device.Write_Device_Name(Source, Port, Device_Num, "Bir Panel Adı"));
            Assert.True(Device.Read_Device_Name(Source, Port, Device_Num, ref Name));
            Assert.Equal("Bir Panel Adı", Name);

            Assert.True(Device.Write_Baudrate(Source, Port, Device_Num, 57600));
            Assert.True(Device.Write_Work_Mode(Source, Port, Device_Num, WorkMode.Ticket));
            Assert.True(Device.Write_Presentation_Card(Source, Port, Device_Num, 0xABCDEF));
            Assert.True(Device.Write_Alarm_Relay_Duration_of_Readers(Source, Port, Device_Num, 2500));
            Assert.True(Device.Trigger_Alarm_Signal(Source, Port, Device_Num));
            Assert.True(Device.Read_Device_Info(Source, Port, Device_Num, PanelFixture.Device_Id, Info));
            Assert.True(Device.Stop_Alarm_Signal(Source, Port, Device_Num));
            Assert.Equal("Bir Panel Adı", Info.Device_Name);
            Assert.Equal(57600u, Info.Baudrate);
            Assert.Equal(WorkMode.Ticket, Info.Work_Mode);
            Assert.Equal(0xABCDEFUL, Info.Presentation_Card);
            Assert.Equal(2500u, Info.Alarm_Signal_Duration);
            Assert.True(Info.Alarm_Signal);
        }

        private static object[] Fields(Devices.DeviceOptions Options)
        {
            return new object[]
            {
                Options.Daylight_Saving_Time, Options.TimeSync_Mode, Options.Web_Request, Options.Restart_Time, Options.Access_Control,
                Options.Crypto_Web_Request, Options.Crypto_Comm, Options.Card_Data_Read_Enable, Options.Language
            };
        }

        [Fact]
        public void Options_and_language_come_back_as_written_in_clear_and_encrypted()
        {
            Devices.DeviceOptions Options = new Devices.DeviceOptions
            {
                Daylight_Saving_Time = true,
                Web_Request = true,
                Restart_Time = new DateTime(2000, 1, 1, 3, 15, 0),
                Card_Data_Read_Enable = true,
                Language = Devices.DeviceLanguage.langEN
            };
            Devices.DeviceOptions Back = new Devices.DeviceOptions();
            Devices.DeviceLanguage Language = Devices.DeviceLanguage.langTR;
            bool Crypto = false;
            try
            {
                Assert.True(Device.Write_Device_Options(Source, Port, Device_Num, Options));
                Assert.True(Device.Read_Device_Options(Source, Port, Device_Num, Back));
                Assert.Equal(Fields(Options), Fields(Back));
                Assert.True(Device.Write_Language(Source, Port, Device_Num, Devices.DeviceLanguage.langTR));
                Assert.True(Device.Read_Language(Source, Port, Device_Num, ref Language));
                Assert.Equal(Devices.DeviceLanguage.langTR, Language);

                Assert.True(Device.Change_Password(Source, Port, Device_Num, "", "s3cret"));
                Options.Access_Control = true;
                Options.Crypto_Comm = true;
                Assert.True(Device.Write_Device_Options(Source, Port, Device_Num, Options));
                Assert.True(Device.Read_Device_Options(Source, Port, Device_Num, Back));
                Assert.Equal(Fields(Options), Fields(Back));
                Assert.True(Device.Write_Crypto_Comm(Source, Port, Device_Num, false));
                Assert.True(Device.Read_Crypto_Comm(Source, Port, Device_Num, ref Crypto));
                Assert.False(Crypto);
            }
            finally
            {
                Device.Write_Device_Options(Source, Port, Device_Num, new Devices.DeviceOptions());
                Device.Change_Password(Source, Port, Device_Num, "s3cret", "");
            }
        }

        [Fact]
        public void Access_tables_come_back_as_written()
        {
            AccessLib.TimeCodes Time_Codes = new AccessLib.TimeCodes();
            AccessLib.TimeCode Time_Code = Time_Codes.Add();
            Time_Code[0].Hour1 = 8; Time_Code[0].Min1 = 30; Time_Code[0].Hour2 = 9; Time_Code[0].Min2 = 0;
            Time_Code[0].Relays[1] = true;
            Time_Code[0].Relays[3] = true;
            Time_Code[1].Hour1 = 12; Time_Code[1].Min1 = 30; Time_Code[1].Hour2 = 13; Time_Code[1].Min2 = 30;
            Time_Code[1].AccessLimit = 1;
            Time_Code = Time_Codes.Add();
            Time_Code[0].Hour1 = 0; Time_Code[0].Min1 = 0; Time_Code[0].Hour2 = 24; Time_Code[0].Min2 = 0;
            Time_Code[0].AccessLimit = 5;

            AccessLib.HolidayGroups Holidays = new AccessLib.HolidayGroups();
            AccessLib.Holiday Holiday = Holidays.Add();
            Holiday.TimeCode = 1;
            foreach (int[] Day in new[] { new[] { 1, 1 }, new[] { 4, 23 }, new[] { 10, 29 } })
            {
                AccessLib.HolidayItem Item = Holiday.Add();
                Item.Month = (byte)Day[0];
                Item.Day = (byte)Day[1];
            }

            AccessLib.DoorZones Door_Zones = new AccessLib.DoorZones();
            AccessLib.DoorZone Zone = Door_Zones.Add();
            AccessLib.Door Door = Zone.Add();
            Door.Door_Num = 3;
            Door.Anti_Passback = AccessLib.AntiPassbackUsage.TimeLimited;
            Door.Time_Limitation = 300;
            Door.Credit_Usage = true;
            Door_Zones.Add().Add().Door_Num = 1;

            AccessLib.TimeZones Time_Zones = new AccessLib.TimeZones();
            AccessLib.TimeZone Time_Zone = Time_Zones.Add();
            Time_Zone.Monday_TimeCode = 0;
            Time_Zone.Sunday_TimeCode = 1;
            Time_Zone.Holiday_DoorZone = 1;

            AccessLib.AccessGroups Groups = new AccessLib.AccessGroups();
            Groups.Add(19740).Time_Zones[0] = 0;
            AccessLib.AccessGroup Group = Groups.Add(19750);
            Group.Access_Method = AccessLib.AccessMethod.Forbidden;
            Group.Time_Zones[7] = 0;

            Assert.True(Device.Write_Access_Groups(Source, Port, Device_Num, Time_Codes, Holidays, Door_Zones, Time_Zones, Groups));
            Assert.Equal(new uint[] { 2, 1, 2, 1, 2 }, new[]
            {
                Count(Device.Read_Time_Code_Count), Count(Device.Read_Holidays_Count), Count(Device.Read_Door_Zone_Count),
                Count(Device.Read_Time_Zone_Count), Count(Device.Read_Access_Group_Count)
            });

            AccessLib.TimeCode Code_Back = new AccessLib.TimeCode();
            Assert.True(Device.Read_Time_Code(Source, Port, Device_Num, 0, Code_Back));
            Assert.Equal(new[] { 8, 30, 9, 0, 0, 0x5 }, new int[] { Code_Back[0].Hour1, Code_Back[0].Min1, Code_Back[0].Hour2, Code_Back[0].Min2, Code_Back[0].AccessLimit, Code_Back[0].Relays.Encode() });
            Assert.Equal(new[] { 12, 30, 13, 30, 1, 0 }, new int[] { Code_Back[1].Hour1, Code_Back[1].Min1, Code_Back[1].Hour2, Code_Back[1].Min2, Code_Back[1].AccessLimit, Code_Back[1].Relays.Encode() });
            Assert.True(Device.Read_Time_Code(Source, Port, Device_Num, 1, Code_Back));
            Assert.Equal(new[] { 0, 0, 24, 0, 5 }, new int[] { Code_Back[0].Hour1, Code_Back[0].Min1, Code_Back[0].Hour2, Code_Back[0].Min2, Code_Back[0].AccessLimit });
            Assert.False(Device.Read_Time_Code(Source, Port, Device_Num, 2, Code_Back));

            AccessLib.Holiday Holiday_Back = new AccessLib.Holiday();
            Assert.True(Device.Read_Holiday(Source, Port, Device_Num, 0, Holiday_Back));
            Assert.Equal(1, Holiday_Back.TimeCode);
            Assert.Equal(3, Holiday_Back.Count());
            Assert.Equal(new[] { 4, 23 }, new int[] { Holiday_Back[1].Month, Holiday_Back[1].Day });
            Assert.Equal(new[] { 10, 29 }, new int[] { Holiday_Back[2].Month, Holiday_Back[2].Day });

            AccessLib.DoorZone Zone_Back = new AccessLib.DoorZone();
            Assert.True(Device.Read_Door_Zone(Source, Port, Device_Num, 0, Zone_Back));
            Assert.Equal(3, Zone_Back[2].Door_Num);
            Assert.Equal(AccessLib.AntiPassbackUsage.TimeLimited, Zone_Back[2].Anti_Passback);
            Assert.Equal(300, Zone_Back[2].Time_Limitation);
            Assert.True(Zone_Back[2].Credit_Usage);
            Assert.True(Device.Read_Door_Zone(Source, Port, Device_Num, 1, Zone_Back));
            Assert.Equal(1, Zone_Back[0].Door_Num);
            Assert.Equal(AccessLib.AntiPassbackUsage.NotAntiPassbackUsage, Zone_Back[0].Anti_Passback);

            AccessLib.TimeZone Zone_Time_Back = new AccessLib.TimeZone();
            Assert.True(Device.Read_Time_Zone(Source, Port, Device_Num, 0, Zone_Time_Back));
            Assert.Equal(new short[] { 0, -1, 1, 1 }, new[] { Zone_Time_Back.Monday_TimeCode, Zone_Time_Back.Tuesday_TimeCode, Zone_Time_Back.Sunday_TimeCode, Zone_Time_Back.Holiday_DoorZone });

            AccessLib.AccessGroup Group_Back = new AccessLib.AccessGroup();
            Assert.True(Device.Read_Access_Group(Source, Port, Device_Num, 1, Group_Back));
            Assert.Equal(19750, Group_Back.GroupCode);
            Assert.Equal(AccessLib.AccessMethod.Forbidden, Group_Back.Access_Method);
            Assert.Equal(new short[] { -1, 0 }, new[] { Group_Back.Time_Zones[0], Group_Back.Time_Zones[7] });

            Assert.True(Device.Erase_All_Access_Conf(Source, Port, Device_Num));
            Assert.Equal(0u, Count(Device.Read_Access_Group_Count));
        }

        private delegate bool CountReader(string Source, int Port, int Device_Num, ref uint Count);

        private uint Count(CountReader Read)
        {
            uint Result = 0;
            Assert.True(Read(Source, Port, Device_Num, ref Result));
            return Result;
        }

        private static UserLib.Users Sample_Users()
        {
            UserLib.Users Users = new UserLib.Users();

            UserLib.User User = Users.Add(0x8C30AB0AUL);
            User.User_Name = "Ayşe Kaya";
            User.Password = 12345;
            User.Credit = -1;
            User.Registration_Number = 98765432101;
            User.Access_Group = 3;
            User.Relays[2] = true;
            User.Relays[5] = true;
            User.PGM_Info.AccessCapacity = 2;
            User.PGM_Info[0] = 0x9C4BAE0AUL;
            User.PGM_Info[1] = 0x0734567890123456UL;
            User.Readers.Reader1.Time_Zones.Period1.SetValue(new DateTime(1, 1, 1, 7, 30, 0), new DateTime(1, 1, 1, 8, 0, 0), 1u);

            User = Users.Add(0x15513FB20AUL);
            User.Password = 987654321;
            User.Credit = 30;
            User.Registration_Number = 543210;
            User.Readers[1].Daily_Access_Number.AccessLimit = 9;
            User.Readers[1].Daily_Access_Number.AccessCount = 4;
            User.Readers[1].Access_Group = 8;
            User.Readers[1].Access_Days.Monday = false;
            User.Readers[1].Access_Days.Holidays = false;
            User.Readers[1].Time_Limit = 10;
            User.Readers[1].Last_Access_Time = new DateTime(2024, 5, 6, 7, 8, 9);
            User.Readers[1].Status.Reader_Direction = UserLib.UserReader.ReaderDirection.Direction_Banned;
            User.Readers[1].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Soft;
            User.Readers[1].Status.Credit = true;
            User.Readers[1].Lifetime.BeginTime = new DateTime(2015, 11, 23, 15, 0, 0);
            User.Readers[1].Lifetime.EndTime = new DateTime(2015, 11, 30, 23, 59, 0);
            User.Readers[1].Lifetime.AccessLimit = 30;

            User = Users.Add(0xCCD8AE0A3654UL);
            User.Access_Info.Forbidden = true;
            User.Credit = 0;
            User.Registration_Number = 6789;
            return Users;
        }

        private static void Assert_Same_User(UserLib.User Expected, UserLib.User Actual)
        {
            Assert.Equal(Expected.Card_Info, Actual.Card_Info);
            Assert.Equal(Expected.User_Name, Actual.User_Name);
            Assert.Equal(Expected.Access_Info.Forbidden, Actual.Access_Info.Forbidden);
            Assert.Equal(Expected.Password, Actual.Password);
            Assert.Equal(Expected.Credit, Actual.Credit);
            Assert.Equal(Expected.Registration_Number, Actual.Registration_Number);
            Assert.Equal(Expected.Access_Group, Actual.Access_Group);
            Assert.Equal(Expected.Relays.Encode(), Actual.Relays.Encode());
            Assert.Equal(Expected.PGM_Info.ToString(), Actual.PGM_Info.ToString());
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
                Assert.Equal(E.Lifetime.BeginTime, A.Lifetime.BeginTime);
                Assert.Equal(E.Lifetime.EndTime, A.Lifetime.EndTime);
                Assert.Equal(E.Lifetime.AccessLimit, A.Lifetime.AccessLimit);
            }
        }

        [Fact]
        public void Users_written_come_back_from_Read_Users_and_Read_User()
        {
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
            for (int i = 0; i < Users.Count(); i++)
                Assert_Same_User(Users[i], Back[i]);

            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x15513FB20AUL, One));
            Assert_Same_User(Users[1], One);
            Assert.False(Device.Read_User(Source, Port, Device_Num, 0x77UL, One));
        }

        [Fact]
        public void User_changes_come_back_from_Read_User()
        {
            UserLib.Users Users = Sample_Users(), Change = new UserLib.Users();
            UserLib.User One = new UserLib.User();
            ulong Count = 0;

            Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));
            One.Set_Card_Info(0x0004975FB1B00180UL);
            One.Registration_Number = 12345678901;
            One.Access_Info.Forbidden = true;
            Assert.True(Device.User_Append(Source, Port, Device_Num, One));
            UserLib.User Read = new UserLib.User();
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x0004975FB1B00180UL, Read));
            Assert_Same_User(One, Read);

            Users[0].Password = 4321;
            Assert.True(Device.Update_Users(Source, Port, Device_Num, Users, true, true, true, true, true, true));
            Assert.True(Device.Read_User(Source, Port, Device_Num, Users[0].Card_Info, Read));
            Assert_Same_User(Users[0], Read);

            Change.Add(0xCCD8AE0A3654UL).Access_Info.Forbidden = false;
            Assert.True(Device.Users_Update_Access_Info(Source, Port, Device_Num, Change));
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0xCCD8AE0A3654UL, Read));
            Assert.False(Read.Access_Info.Forbidden);

            Change.Clear();
            Change.Add(0x8C30AB0AUL).Credit = 100;
            Change.Add(0x15513FB20AUL).Credit = -1;
            Assert.True(Device.Write_Credit_To_Users(Source, Port, Device_Num, Change));
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
            Assert.Equal(100, Read.Credit);
            Assert.True(Device.Read_User(Source, Port, Device_Num, 0x15513FB20AUL, Read));
            Assert.Equal(-1, Read.Credit);

            Assert.True(Device.Users_Forbidden(Source, Port, Device_Num, Change));
            Assert.False(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
            Assert.True(Device.Read_User_Count(Source, Port, Device_Num, ref Count));
            Assert.Equal(2UL, Count);
            Assert.True(Device.Erase_All_Users(Source, Port, Device_Num));
            Assert.True(Device.Read_User_Count(Source, Port, Device_Num, ref Count));
            Assert.Equal(0UL, Count);
        }

        [Fact]
        public void A_swipe_shows_up_in_Read_Logs()
        {
            UserLib.Users Users = new UserLib.Users();
            Users.Add(0x1001).Registration_Number = 4242;
            Users.Add(0x1002).Access_Info.Forbidden = true;
            LogLib.Logs Logs = new LogLib.Logs();
            ulong Count = 0;

            Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));
            Assert.True(Device.Erase_All_Logs(Source, Port, Device_Num));
            Assert.True(Device.Write_Date(Source, Port, Device_Num, DateTime.Now));
            Assert.True(Device.Write_Time(Source, Port, Device_Num, DateTime.Now));
            Fixture.Panel.Swipe(3, 0x1001, 0);
            Fixture.Panel.Swipe(1, 0x1002, 0);
            Fixture.Panel.Swipe(16, 0x1003, 1234);

            Assert.True(Device.Read_Log_Count(Source, Port, Device_Num, ref Count));
            Assert.Equal(3UL, Count);
            Assert.True(Device.Read_Logs(Source, Port, Device_Num, false, Logs));
            Assert.Equal(3, Logs.Count());
            Assert.Equal(0x1001UL, Logs[0].Card_Info);
            Assert.Equal(3, Logs[0].Reader);
            Assert.Equal(LogLib.LogEvent.AccessSuccessful, Logs[0].Log_Event);
            Assert.Equal(4242, Logs[0].Registration_Number);
            Assert.InRange(Logs[0].Time, DateTime.Now.AddSeconds(-10), DateTime.Now.AddSeconds(1));
            Assert.NotEqual(LogLib.LogEvent.AccessSuccessful, Logs[1].Log_Event);
            Assert.Equal(16, Logs[2].Reader);
            Assert.NotEqual(LogLib.LogEvent.AccessSuccessful, Logs[2].Log_Event);

            Assert.True(Device.Read_Logs_Limited(Source, Port, Device_Num, 2, Logs));
            Assert.Equal(2, Logs.Count());
            Assert.True(Device.Read_Logs_Limited(Source, Port, Device_Num, 2, Logs));
            Assert.Equal(0x1003UL, Logs[0].Card_Info);
            Assert.True(Device.Log_Rollback(Source, Port, Device_Num, 3));
            Assert.True(Device.Log_Rollforward(Source, Port, Device_Num, 1));
            Assert.True(Device.Read_Logs_Limited(Source, Port, Device_Num, 10, Logs));
            Assert.Equal(new[] { 0x1002UL, 0x1003UL }, new[] { Logs[0].Card_Info, Logs[1].Card_Info });

            Assert.True(Device.Read_Logs(Source, Port, Device_Num, true, Logs));
            Assert.Equal(3, Logs.Count());
            Assert.True(Device.Read_Log_Count(Source, Port, Device_Num, ref Count));
            Assert.Equal(0UL, Count);
        }

        [Fact]
        public void Relay_programs_come_back_as_written()
        {
            RelayLib.Relays Relays = new RelayLib.Relays(), Back = new RelayLib.Relays();
            for (int i = 0; i < 3; i++)
            {
                RelayLib.RelayControl Item = Relays.Add();
                Item.Hour1 = 8 + i;
                Item.Min1 = 15;
                Item.Hour2 = 17;
                Item.Min2 = 45 + i;
                Item.Relay = 5 * i + 1;
            }

            Assert.True(Device.Write_Relays(Source, Port, Device_Num, RelayLib.RelayDays.Tuesday, Relays));
            Assert.True(Device.Read_Relays(Source, Port, Device_Num, RelayLib.RelayDays.Tuesday, Back));
            Assert.Equal(3, Back.Count());
            for (int i = 0; i < 3; i++)
                Assert.Equal(new[] { 8 + i, 15, 17, 45 + i, 5 * i + 1 }, new[] { Back[i].Hour1, Back[i].Min1, Back[i].Hour2, Back[i].Min2, Back[i].Relay });
            Assert.True(Device.Read_Relays(Source, Port, Device_Num, RelayLib.RelayDays.Sunday, Back));
            Assert.Equal(0, Back.Count());
        }

        [Fact]
        public void Readers_come_back_as_written()
        {
            Readers Readers = new Readers(), Back = new Readers();
            Readers.Reader1.Name = "Garaj Giriş Kapısı";
            Readers.Reader2.Relay_Duration.Relay = 10000;
            Readers.Reader2.Relay_Duration.Led_Ok = 5000;
            Readers.Reader2.WorkGroup.Group_Id = 456;
            Readers.Reader2.WorkGroup.Parent_Group_Id = 123;
            Readers.Reader2.Card_Read_Rate = 2000;
            Readers.Reader2.Repeated_Card_Duration = 5000;
            Readers.Reader2.GDM.Interlock = Reader.ReaderGDM.GDMInterlock.InterLock_Group;
            Readers.Reader2.Password_Usage = Reader.ReaderPasswordUsageState.rpsCardAndPassword;
            Readers.Reader2.Relays[5] = true;
            Readers.Reader2.Interlock_Readers[3] = true;
            Readers.Reader3.Access_Forbidden = true;
            Readers.Reader3.Sensors.SensorE.TaskState = Reader.ReaderSensors.ReaderSensorTaskState.rssReadCard;
            Readers.Reader3.Sensors.Sensor1.NoLog = true;
            Readers.Reader3.Service_Days.Sunday = false;
            Readers.Reader3.Door_Open_Remained_Duration = 45;
            Readers.Reader3.No_Daylight_Access_Counting = true;
            Readers.Reader3.Wiegand_Invert.W26Bit = true;

            Assert.True(Device.Write_Readers(Source, Port, Device_Num, Readers));
            Assert.True(Device.Read_Readers(Source, Port, Device_Num, Back));
            Assert.Equal("Garaj Giriş Kapısı", Back.Reader1.Name);
            Assert.Equal("Reader-16", Back.Reader16.Name);
            Assert.Equal(new uint[] { 10000, 5000, 456, 123, 2000, 5000 }, new[]
            {
                Back.Reader2.Relay_Duration.Relay, Back.Reader2.Relay_Duration.Led_Ok, Back.Reader2.WorkGroup.Group_Id,
                Back.Reader2.WorkGroup.Parent_Group_Id, Back.Reader2.Card_Read_Rate, Back.Reader2.Repeated_Card_Duration
            });
            Assert.Equal(Reader.ReaderGDM.GDMInterlock.InterLock_Group, Back.Reader2.GDM.Interlock);
            Assert.Equal(Reader.ReaderPasswordUsageState.rpsCardAndPassword, Back.Reader2.Password_Usage);
            Assert.Equal(Readers.Reader2.Relays.Encode(), Back.Reader2.Relays.Encode());
            Assert.Equal(Readers.Reader2.Interlock_Readers.Encode(), Back.Reader2.Interlock_Readers.Encode());
            Assert.True(Back.Reader3.Access_Forbidden);
            Assert.Equal(Reader.ReaderSensors.ReaderSensorTaskState.rssReadCard, Back.Reader3.Sensors.SensorE.TaskState);
            Assert.True(Back.Reader3.Sensors.Sensor1.NoLog);
            Assert.Equal(Readers.Reader3.Service_Days.Encode(), Back.Reader3.Service_Days.Encode());
            Assert.Equal(45, Back.Reader3.Door_Open_Remained_Duration);
            Assert.True(Back.Reader3.No_Daylight_Access_Counting);
            Assert.Equal(Readers.Reader3.Wiegand_Invert.Encode(), Back.Reader3.Wiegand_Invert.Encode());
        }

        [Fact]
        public void Sensor_settings_and_group_access_zones_come_back_as_written()
        {
            LocalSensorSettings Sensors = new LocalSensorSettings(), Sensors_Back = new LocalSensorSettings();
            Sensors.EmergencyExitSensor_Task = LocalSensorSettings.EmergencyExitSensorWorkingTask.TriggerWithSignal;
            Sensors.TamperSensor_Task = LocalSensorSettings.TamperSensorWorkingTask.RotativeSignal;
            Sensors.Sensor2_Task = LocalSensorSettings.LocalSensorWorkingTask.Disable;
            Sensors.FireSensor_ActiveSignal = Reader.ReaderSensors.ReaderSensorSignal.High;
            Sensors.Triggered_Relays.Emergency.Enabled = false;
            Sensors.Triggered_Relays.Emergency.Relays[7] = false;
            Sensors.Triggered_Relays.Fire.Relay_Duration = 5000;
            Sensors.Triggered_Relays.Alarm.Relays[6] = true;
            Sensors.Triggered_Relays.Alarm.Relays[11] = true;
            Sensors.Triggered_Relays.Alarm.Relay_Duration = 2000;

            Assert.True(Device.Write_Local_Sensor_Settings(Source, Port, Device_Num, Sensors));
            Assert.True(Device.Read_Local_Sensor_Settings(Source, Port, Device_Num, Sensors_Back));
            Assert.Equal(Sensors.Encode(), Sensors_Back.Encode());
            Assert.Equal(Sensors.Triggered_Relays.Emergency.ToString(), Sensors_Back.Triggered_Relays.Emergency.ToString());
            Assert.Equal(Sensors.Triggered_Relays.Fire.ToString(), Sensors_Back.Triggered_Relays.Fire.ToString());
            Assert.Equal(Sensors.Triggered_Relays.Alarm.ToString(), Sensors_Back.Triggered_Relays.Alarm.ToString());

            AccessZonesLib.GroupAccessZones Zones = new AccessZonesLib.GroupAccessZones(), Zones_Back = new AccessZonesLib.GroupAccessZones();
            Zones.Enable = true;
            for (int i = 0; i < Zones.AccessZonesCount(); i++)
            {
                Zones[i].Group_Id = (uint)i + 1;
                Zones[i].Capacity = (uint)i + 50;
                Zones[i].AccessCount = (uint)i + 10;
            }
            Assert.True(Device.Write_Group_Access_Zones(Source, Port, Device_Num, Zones));
            Assert.True(Device.Read_Group_Access_Zones(Source, Port, Device_Num, Zones_Back));
            Assert.True(Zones_Back.Enable);
            for (int i = 0; i < Zones.AccessZonesCount(); i++)
                Assert.Equal(Zones[i].Encode(), Zones_Back[i].Encode());
        }

        [Fact]
        public void Network_settings_come_back_as_written()
        {
            NetworkSettings Settings = new NetworkSettings
            {
                Device_IP = "127.0.0.1", Subnet_Mask = "255.255.255.0", Default_Gateway = "192.168.1.1", DNS1 = "192.168.1.2",
                DNS2 = "0.0.0.0", Server_IP = "192.168.1.5", Server_Port = 80, Listen_Port = 5000, Client = true,
                Web_Request = true, Keep_Alive = true, Time_Out = 5, Domain_Name = "www.example.com.tr",
                File_Path = "WebAccess/WebAccess.php", TCP_MTU = 1365, Method = HTTPMethod.Post,
                Form_Data_Type = HTTPFormDataType.MultipartFormDataSingleParam
            };
            Settings.NTP.Server_IP = "0.0.0.0";
            Settings.NTP.RequestTime = 90;
            NetworkSettings Back = new NetworkSettings();

            Assert.True(Device.Write_Network_Settings(Source, Port, Device_Num, Settings));
            Assert.True(Device.Read_Network_Settings(Source, Port, Device_Num, Back));
            Assert.Equal(
                new object[] { Settings.Device_IP, Settings.Subnet_Mask, Settings.Default_Gateway, Settings.DNS1, Settings.DNS2, Settings.Server_IP,
                               Settings.Server_Port, Settings.Listen_Port, Settings.Client, Settings.DHCP_Enable, Settings.Web_Request, Settings.Keep_Alive,
                               Settings.Time_Out, Settings.Domain_Name, Settings.File_Path, Settings.TCP_MTU, Settings.Method, Settings.Form_Data_Type,
                               Settings.NTP.Server_Name, Settings.NTP.Server_IP, Settings.NTP.Server_Port, Settings.NTP.RequestTime },
                new object[] { Back.Device_IP, Back.Subnet_Mask, Back.Default_Gateway, Back.DNS1, Back.DNS2, Back.Server_IP,
                               Back.Server_Port, Back.Listen_Port, Back.Client, Back.DHCP_Enable, Back.Web_Request, Back.Keep_Alive,
                               Back.Time_Out, Back.Domain_Name, Back.File_Path, Back.TCP_MTU, Back.Method, Back.Form_Data_Type,
                               Back.NTP.Server_Name, Back.NTP.Server_IP, Back.NTP.Server_Port, Back.NTP.RequestTime });
        }

        [Fact]
        public void A_wrong_device_number_gets_no_answer()
        {
            uint Id = 0, Version = 0, Readers = 0;
            try
            {
                Device.SetTimeOut(500, 300);
                Assert.False(Device.Read_Device_Id(Source, Port, Device_Num + 8, ref Id, ref Version, ref Readers));
                Assert.Equal(Command.Cmd_Zaman_Asimi, Response.Cmd(Device.UniqueId));
            }
            finally
            {
                Device.SetTimeOut(5000, 5000);
            }
            Assert.Equal(5000, Const.CONNECTION_TIMEOUT);
            Assert.True(Device.Read_Device_Id(Source, Port, Device_Num, ref Id, ref Version, ref Readers));
        }
    }
}
