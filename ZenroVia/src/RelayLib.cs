/*
 * Holds relay switching schedules as COM-visible data. Each RelayControl keeps two hour-and-minute
 * times and a relay number, and Relays is a growable list of them. Values are stored exactly as
 * given, with no range checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("E6880DD7-ED95-40F8-AFCE-D628CFA98CDB")]
    public class RelayLib
    {
        /// <summary>Monday = 1-7 Sunday</summary>
        public enum RelayDays { Monday = 1, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("1C69B24E-3E42-496A-862C-61418C8AF649")]
        public class RelayControl
        {
            /// <summary>
            /// These fields back Hour1, Min1, Hour2 and Min2, forming the first and second times,
            /// and all start at zero.
            /// </summary>
            private int Saat1;
            private int Dakika1;
            private int Saat2;
            private int Dakika2;
            private int Role_No;
            public RelayControl()
            {
                Saat1 = 0;
                Dakika1 = 0;
                Saat2 = 0;
                Dakika2 = 0;
                Role_No = 0;
            }
            /// <summary>Saat 1</summary>
            public int Hour1
            {
                get { return Saat1; }
                set { Saat1 = value; }
            }
            /// <summary>Dakika 1</summary>
            public int Min1
            {
                get { return Dakika1; }
                set { Dakika1 = value; }
            }
            /// <summary>Saat 2</summary>
            public int Hour2
            {
                get { return Saat2; }
                set { Saat2 = value; }
            }
            /// <summary>Dakika 2</summary>
            public int Min2
            {
                get { return Dakika2; }
                set { Dakika2 = value; }
            }
            /// <summary>Röle No</summary>
            public int Relay
            {
                get { return Role_No; }
                set { Role_No = value; }
            }
        }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("B5BD5747-E8AE-406B-820C-1AE3F62CF4B4")]
        public class Relays
        {
            private List<RelayControl> L;
            public Relays()
            { L = new List<RelayControl>(); }
            /// <summary>
            /// Appends a zero-initialised control and returns it so the caller can set its fields
            /// in place.
            /// </summary>
            public RelayControl Add()
            {
                L.Add(new RelayControl());
                return L[L.Count() - 1];
            }
            /// <summary>
            /// This indexer is read-only. An index outside 0 to Count() minus 1 makes the List
            /// throw ArgumentOutOfRangeException.
            /// </summary>
            public RelayControl this[int Index] { get { return L[Index]; } }
            public int Count()
            {
                return L.Count();
            }
            public void Clear()
            {
                L.Clear();
            }
        }
    }
}
