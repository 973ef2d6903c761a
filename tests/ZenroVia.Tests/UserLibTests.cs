/*
 * Unit tests for UserLib's user record: per-reader blocks round-trip through a device record's
 * block size and reader count, and the card list and anti-passback state are checked in text form.
 */
using Xunit;

namespace ZenroVia.Tests
{
    public class UserLibTests
    {
        [Fact]
        public void Per_reader_blocks_take_the_size_and_count_the_device_gives()
        {
            UserLib.User User = new UserLib.User();
            // Reader1 gets non-default values so the decode step can show that the first block's
            // data survived the round trip.
            User.Readers.Reader1.Access_Group = 8;
            User.Readers.Reader1.Lifetime.AccessLimit = 30;

            // Wider blocks than the 37 bytes written get zero padding, and only the device's readers go.
            Devices.ReadDeviceIdRec Wide = new Devices.ReadDeviceIdRec { UserReader_Size = 40, Reader_Count = 4 };
            byte[] Buf = User.Readers.Encode(Wide);
            // With 40-byte blocks for 4 readers the buffer is 160 bytes, and Buf[39] is the last
            // byte of the first block.
            Assert.Equal(40 * 4, Buf.Length);
            Assert.Equal(0, Buf[39]);
            UserLib.UserReaders Back = new UserLib.UserReaders();
            Back.Decode(Buf, Wide);
            Assert.Equal(8, Back.Reader1.Access_Group);
            Assert.Equal(30, Back.Reader1.Lifetime.AccessLimit);
        }

        [Fact]
        public void User_parts_encode_to_their_wire_form()
        {
            UserLib.User User = new UserLib.User();
            UserLib.AccessInfo Info = new UserLib.AccessInfo();
            Info.Decode(0xFE);                                          // only bit 0 counts
            Assert.True(Info.Forbidden);

            User.PGM_Info.AccessCapacity = 2;
            // ToString prints each stored card value in decimal.
            User.PGM_Info[0] = 0x8C30AB0AUL;
            User.PGM_Info[4] = 0x0734567890123456UL;
            Assert.Equal("AccessCapacity: 2, Cards: 2351999754, 519134932867626070", User.PGM_Info.ToString());

            // Readers index from 0 but print from 1, so [0] is Reader1 and [2] is Reader3; the
            // untouched Readers[1] is left out.
            User.Readers[0].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Soft;
            User.Readers[2].Status.Anti_Passback_Status = UserLib.AntiPassbackStatus.Hard;
            Assert.Equal("Reader1: Soft, Reader3: Hard", User.AntiPassbackStatusToString());
        }
    }
}
