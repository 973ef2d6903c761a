using System;
using Xunit;

namespace ZenroVia.Tests
{
    public class UserLibTests
    {
        private static Devices.ReadDeviceIdRec Device(uint UserReader_Size, uint Reader_Count)
        {
            Devices.ReadDeviceIdRec Rec = new Devices.ReadDeviceIdRec();
            Rec.UserReader_Size = UserReader_Size;
            Rec.Reader_Count = Reader_Count;
            return Rec;
        }

        [Fact]
        public void Per_reader_block_carries_every_field_at_the_size_the_device_gives()
        {
            UserLib.User User = new UserLib.User();
            UserLib.UserReader R = User.Readers.Reader1;
            R.Status.Reader_Direction = UserLib.UserReader.ReaderDirection.Direction_Banned;
            R.Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Hard;
            R.Status.Admin = true;
            R.Status.ParentGroup_Inside = true;
            R.Status.Two_Man_Rule_Use_Type = 2;
            R.Access_Group = 8;
            R.Access_Days.Friday = false;
            R.Access_Days.Holidays = false;
            R.Time_Limit = 300;
            R.Daily_Access_Number.AccessLimit = 9;
            R.Daily_Access_Number.AccessCount = 4;
            R.Relays[3] = true;
            R.Relays[16] = true;
            R.Last_Access_Time = new DateTime(2024, 2, 29, 13, 45, 10);
            R.Time_Zones.Period1.SetValue(new DateTime(1, 1, 1, 7, 30, 0), new DateTime(1, 1, 1, 8, 0, 0), 1u);
            R.Time_Zones.Period2.SetValue(new DateTime(1, 1, 1, 12, 0, 0), new DateTime(1, 1, 1, 23, 59, 0), 3u);
            R.Lifetime.BeginTime = new DateTime(2015, 11, 23, 15, 0, 0);
            R.Lifetime.EndTime = new DateTime(2015, 11, 30, 23, 59, 0);
            R.Lifetime.AccessLimit = 30;
            R.Lifetime.AccessCount = 7;
            User.Readers[15].Access_Group = 5;

            Devices.ReadDeviceIdRec Rec = Device(37, 16);
            byte[] Buf = User.Readers.Encode(Rec);
            Assert.Equal(37 * 16, Buf.Length);

            UserLib.UserReaders Back = new UserLib.UserReaders();
            Back.Decode(Buf, Rec);
            UserLib.UserReader B = Back.Reader1;
            Assert.Equal(UserLib.UserReader.ReaderDirection.Direction_Banned, B.Status.Reader_Direction);
            Assert.Equal(UserLib.AntiPassbackStatus.Hard, B.Status.Anti_Passback_Status);
            Assert.True(B.Status.Admin && B.Status.ParentGroup_Inside);
            Assert.False(B.Status.Disable || B.Status.Credit);
            Assert.Equal(2, B.Status.Two_Man_Rule_Use_Type);
            Assert.Equal(8, B.Access_Group);
            Assert.Equal("Pazartesi, Salı, Çarsamba, Perşembe, Cumartesi, Pazar", B.Access_Days.ToString());
            Assert.Equal(300, B.Time_Limit);
            Assert.Equal(9, B.Daily_Access_Number.AccessLimit);
            Assert.Equal(4, B.Daily_Access_Number.AccessCount);
            Assert.True(B.Relays[3] && B.Relays[16] && !B.Relays[1]);
            Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), B.Last_Access_Time);
            Assert.Equal("Period1: 07:30-08:00 (1), Period2: 12:00-23:59 (3)", B.Time_Zones.ToString());
            Assert.Equal(new DateTime(2015, 11, 23, 15, 0, 0), B.Lifetime.BeginTime);
            Assert.Equal(new DateTime(2015, 11, 30, 23, 59, 0), B.Lifetime.EndTime);
            Assert.Equal(30, B.Lifetime.AccessLimit);
            Assert.Equal(7, B.Lifetime.AccessCount);
            Assert.Equal(5, Back[15].Access_Group);
            Assert.Equal(AccessLib.NO_ID, Back[14].Access_Group);

            // A device with wider blocks and fewer readers gets zero padding and only its readers.
            Devices.ReadDeviceIdRec Wide = Device(40, 4);
            Buf = User.Readers.Encode(Wide);
            Assert.Equal(40 * 4, Buf.Length);
            Assert.Equal(0, Buf[39]);
            Back = new UserLib.UserReaders();
            Back.Decode(Buf, Wide);
            Assert.Equal(8, Back.Reader1.Access_Group);
            Assert.Equal(30, Back.Reader1.Lifetime.AccessLimit);
        }

        [Fact]
        public void User_parts_encode_to_their_wire_form()
        {
            UserLib.User User = new UserLib.User();
            User.Access_Info.Forbidden = true;
            Assert.Equal(0, User.Access_Info.Encode());
            UserLib.AccessInfo Info = new UserLib.AccessInfo();
            Info.Decode(0xFE);
            Assert.True(Info.Forbidden);
            Info.Decode(1);
            Assert.False(Info.Forbidden);

            User.PGM_Info.AccessCapacity = 2;
            User.PGM_Info[0] = 0x8C30AB0AUL;
            User.PGM_Info[4] = 0x0734567890123456UL;
            byte[] Pgm = User.PGM_Info.Encode();
            Assert.Equal(41, Pgm.Length);
            UserLib.UserPGMInfo Back = new UserLib.UserPGMInfo();
            Back.Decode(Pgm);
            Assert.Equal(2u, Back.AccessCapacity);
            Assert.Equal(0x0734567890123456UL, Back[4]);
            Assert.Equal("AccessCapacity: 2, Cards: 2351999754, 519134932867626070", Back.ToString());

            User.Readers[0].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Soft;
            User.Readers[2].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Hard;
            Assert.Equal("Reader1: Soft, Reader3: Hard", User.AntiPassbackStatusToString());
        }
    }
}
