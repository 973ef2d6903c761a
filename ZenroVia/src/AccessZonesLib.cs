/*
 * Models per-group access zones as COM-visible classes. Each zone holds a group id, a capacity and
 * an access count, and can be packed into a byte buffer and unpacked again. A container creates a
 * fixed set of sixteen zones with an enable flag, and callers reach each zone by index. Encode and
 * Decode mirror each other, so a buffer made by Encode restores the same three values through
 * Decode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("69D15EC9-9BC4-4B08-A3C3-67ECA9EF9E09")]
    public class AccessZonesLib
    {
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("0A142984-2E0B-42CA-A77B-C42BD4C9A300")]
        public class GroupAccessZone
        {
            private uint FGroup;
            private uint FCapacity;
            private uint FAccessCount;
            public GroupAccessZone()
            {
                FCapacity = 0;
                FAccessCount = 0;
                FGroup = 0;
            }
            /// <summary>
            /// Builds the buffer by appending three 4-byte fields in the order group, capacity,
            /// access count. Decode reads them back from offsets 0, 4 and 8, so the order here must
            /// match.
            /// </summary>
            public byte[] Encode()
            {
                byte[] OutData = new byte[0];
                Global.AddBytes(ref OutData, Global.Sayisal_Veri(FGroup, 4, false));
                Global.AddBytes(ref OutData, Global.Sayisal_Veri(FCapacity, 4, false));
                Global.AddBytes(ref OutData, Global.Sayisal_Veri(FAccessCount, 4, false));
                return OutData;
            }
            /// <summary>
            /// The buffer needs at least twelve bytes for the three reads. The fields are
            /// overwritten in place with no other check.
            /// </summary>
            public void Decode(byte[] Buffer)
            {
                FGroup = (UInt32)Global.Veri_Sayisal(Buffer, 0, 4);
                FCapacity = (UInt32)Global.Veri_Sayisal(Buffer, 4, 4);
                FAccessCount = (UInt32)Global.Veri_Sayisal(Buffer, 8, 4);
            }
            public uint Group_Id
            {
                get { return FGroup; }
                set { FGroup = value; }
            }
            public uint Capacity
            {
                get { return FCapacity; }
                set { FCapacity = value; }
            }
            public uint AccessCount
            {
                get { return FAccessCount; }
                set { FAccessCount = value; }
            }
        }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("AB891B6A-FBE8-4BE7-94A1-62AAEA804D64")]
        public class GroupAccessZones
        {
            public const uint GROUP_ACCESS_ZONES_COUNT = 16;
            private bool FEnable;
            private List<GroupAccessZone> FZones;
            /// <summary>
            /// Every one of the sixteen slots gets a zero-valued zone, so indexes 0 to 15 are
            /// usable right after construction.
            /// </summary>
            public GroupAccessZones()
            {
                FEnable = false;
                FZones = new List<GroupAccessZone>();
                for (int i = 0; i < GROUP_ACCESS_ZONES_COUNT; i++)
                    FZones.Add(new GroupAccessZone());
            }
            public bool Enable
            {
                get { return FEnable; }
                set { FEnable = value; }
            }
            /// <summary>
            /// The setter replaces a slot rather than adding one, so the count stays sixteen. An
            /// index outside 0 to 15 makes the List throw ArgumentOutOfRangeException.
            /// </summary>
            public GroupAccessZone this[int Index] { get { return FZones[Index]; } set { FZones[Index] = value; } }
            public int AccessZonesCount()
            {
                return FZones.Count();
            }
        }
    }
}
