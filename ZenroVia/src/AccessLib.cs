/*
 * Models an access-control configuration as COM-visible nested classes. Hour zones are grouped
 * into fixed five-slot time codes, and holiday date lists each carry a time code number. Door
 * zones list doors with anti-passback, time limit and credit settings. Time zones map each weekday
 * and the holiday slot to a time code and a door zone number, and access groups hold an access
 * method plus eight time zone numbers. Links between objects are plain Int16 or Int32 numbers
 * stored as given, with -1 meaning none assigned. Collection classes wrap a List and share one
 * shape: Add creates a default item, stores it and returns it for the caller to fill in; Count,
 * Clear and a position indexer complete the set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    /// <summary>
    /// The fixed Guid plus ClassInterfaceType.AutoDual expose this class to COM with a dual class
    /// interface. That interface's layout follows the members, so adding or reordering public
    /// members changes what already-built COM clients bind to. The same pattern is repeated on
    /// every nested class below.
    /// </summary>
    [Guid("F8F3BFBE-3EDE-4731-98FD-96E7019C4A86"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class AccessLib
    {
        //Global Constants
        public const Int32 NO_ID = -1;

        #region INTERFACE
        /// <summary>
        /// Explicit values pin each member's number, so casts to and from integers give 0 and 1.
        /// AccessGroup starts every group as Continuous.
        /// </summary>
        public enum AccessMethod
        {
            Continuous = 0,
            Forbidden = 1
        }
        #endregion

        #region INTERFACE
        /// <summary>
        /// Explicit values fix the numbers 0, 1, 2 and 255 for casts to and from integers.
        /// NotAntiPassbackUsage (255) is the value every new Door starts with.
        /// </summary>
        public enum AntiPassbackUsage
        {
            InDoor = 0,
            OutDoor = 1,
            TimeLimited = 2,
            NotAntiPassbackUsage = 255
        }
        #endregion

        #region HOUR ZONE CLASS
        // Saat Dilimi Sınıfı 
        [Guid("98441A72-DFE2-4FC7-8DF0-FF6B04FB9E2E"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class HourZone
        {
            private byte FSaat_1;                           // Başlangıç Saat
            private byte FDakika_1;                         // Başlangıç Dakika    
            private byte FSaat_2;                           // Bitiş Saat 
            private byte FDakika_2;                         // Bitiş Dakika
            private byte FGecis_Hakki;                      // 1 - 255 arasında geçiş hakkı sayısı
            /// <summary>
            /// Created once in the constructor and never replaced, so every caller of Relays works
            /// on this same object.
            /// </summary>
            private UserLib.UserRelays FRelays;              // Hour zone aktif iken Rölelerin durumları

            /// <summary>
            /// Every time field starts at 255, which is outside the ranges IsCorrect accepts, so a
            /// fresh zone reports false until all four time fields are set.
            /// </summary>
            public HourZone()
            {
                FSaat_1 = 255;
                FDakika_1 = 255;
                FSaat_2 = 255;
                FDakika_2 = 255;
                // A new zone starts with an access limit of 0, below the 1 to 255 range named on
                // the field.
                FGecis_Hakki = 0;
                FRelays = new UserLib.UserRelays();
            }

            public byte Hour1
            {
                get
                {
                    return this.FSaat_1;
                }
                set
                {
                    FSaat_1 = value;
                }
            }
            public byte Min1
            {
                get
                {
                    return this.FDakika_1;
                }
                set
                {
                    FDakika_1 = value;
                }
            }
            public byte Hour2
            {
                get
                {
                    return this.FSaat_2;
                }
                set
                {
                    FSaat_2 = value;
                }
            }
            public byte Min2
            {
                get
                {
                    return this.FDakika_2;
                }
                set
                {
                    FDakika_2 = value;
                }
            }
            public byte AccessLimit
            {
                get
                {
                    return this.FGecis_Hakki;
                }
                set
                {
                    FGecis_Hakki = value;
                }
            }
            /// <summary>
            /// Get-only: callers change relay states on the returned object itself, and those
            /// changes belong to this zone.
            /// </summary>
            public UserLib.UserRelays Relays
            {
                get
                {
                    return this.FRelays;
                }
            }
            /// <summary>
            /// The byte fields can never be negative, so only the upper bounds matter: hours 0 to
            /// 24 and minutes 0 to 59 pass. For example 24:00 passes, 25:00 fails, and an unset 255
            /// fails. Start and end are not compared, so 18:00 to 08:00 passes. AccessLimit and
            /// Relays are not looked at.
            /// </summary>
            public bool IsCorrect()
            {
                if ((FSaat_1 >= 0 & FSaat_1 < 25) && (FDakika_1 >= 0 & FDakika_1 < 60))
                    if ((FSaat_2 >= 0 & FSaat_2 < 25) && (FDakika_2 >= 0 & FDakika_2 < 60))
                        return true;
                return false;
            }
        }
        #endregion

        #region TIME CODE CLASS
        // Zaman Kodu Sınıfı
        [Guid("3D80C069-8622-4C26-A0DB-2B1198091865"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class TimeCode
        {
            /// <summary>
            /// Always exactly five slots, each filled by the constructor, so indexes 0 to 4 never
            /// yield null.
            /// </summary>
            private HourZone[] Saat_Dilimleri = new HourZone[5];    // Geçiş İzni Verilen Zamanlar    

            public TimeCode()
            {
                for (Int32 c = 0; c < this.Saat_Dilimleri.Length; c++)
                    Saat_Dilimleri[c] = new HourZone();
            }
            /// <summary>
            /// Returns the array length, which is 5 for every instance.
            /// </summary>
            public Int32 Hour_Zone_Count()
            {
                return Saat_Dilimleri.Length;
            }
            /// <summary>
            /// The index is a byte, so it is never negative and only the upper bound needs
            /// checking. A get at 5 or above returns null, and a set at 5 or above is silently
            /// ignored.
            /// </summary>
            public HourZone this[Byte Index]
            {
                get
                {
                    if (Index < this.Hour_Zone_Count())
                        return Saat_Dilimleri[Index];
                    else return null;
                }
                // Copies only the four time fields into the existing slot object. The assigned
                // value's AccessLimit and Relays are not copied, and the slot keeps its identity,
                // so references obtained earlier stay live. A null value throws when its fields
                // are read.
                set
                {
                    if (Index < this.Hour_Zone_Count())
                    {
                        this.Saat_Dilimleri[Index].Hour1 = value.Hour1;
                        this.Saat_Dilimleri[Index].Min1 = value.Min1;
                        this.Saat_Dilimleri[Index].Hour2 = value.Hour2;
                        this.Saat_Dilimleri[Index].Min2 = value.Min2;
                    }
                }
            }
        }
        #endregion

        #region TIME CODES CLASS
        // Zaman Kodu Sınıfı
        [Guid("A351384F-70A3-4545-A78A-D7B4995ACD23"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class TimeCodes
        {
            /// <summary>
            /// Items are kept in the order Add was called, and their positions are the only
            /// numbering this class has.
            /// </summary>
            private List<TimeCode> L;                                       // Zaman kodu listesi

            public TimeCodes()
            {
                L = new List<TimeCode>();
            }

            /// <summary>
            /// Indexes by list position. A position outside 0 to Count()-1 makes List throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public TimeCode this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }
            /// <summary>
            /// Appends a new time code with five unset hour zones. The returned object is the one
            /// stored, so filling it in updates the collection directly.
            /// </summary>
            public TimeCode Add()
            {
                L.Add(new TimeCode());
                // The newly added item is always last, so its position is Count()-1 after the add.
                return L[L.Count() - 1];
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

        #region HOLIDAY ITEM CLASS
        // Tatil Listesindeki Öğe 
        [Guid("F93871AC-E3B0-4E64-894C-3E929390B1F3"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class HolidayItem
        {
            /// <summary>
            /// Month and day are stored as given with no range check, and both are 0 until set.
            /// </summary>
            private Byte FAy;
            private Byte FGun;

            public HolidayItem()
            {
                FAy = 0;
                FGun = 0;
            }
            public byte Month
            {
                get
                {
                    return this.FAy;
                }
                set
                {
                    this.FAy = value;
                }
            }
            public byte Day
            {
                get
                {
                    return FGun;
                }
                set
                {
                    FGun = value;
                }
            }}
        #endregion

        #region HOLIDAY CLASS
        // Tatil Sınıfı
        [Guid("B2D252E2-DB62-48AD-8C01-D0A28B84B0F4"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class Holiday
        {
            /// <summary>
            /// Holiday dates in insertion order. Duplicate dates are kept as separate items.
            /// </summary>
            private List<HolidayItem> L;                        // Tatil listesi
            /// <summary>
            /// Time code number for this holiday list. It starts at 0, not at the -1 used for
            /// unassigned numbers elsewhere in this file.
            /// </summary>
            private Int16 Zaman_Kodu;
            public Holiday()
            {
                L = new List<HolidayItem>();
                Zaman_Kodu = 0;
            }
            /// <summary>
            /// Appends a HolidayItem with month and day 0 and returns it for the caller to fill in.
            /// </summary>
            public HolidayItem Add()
            {
                L.Add(new HolidayItem());
                return L[L.Count() - 1];
            }
            public HolidayItem this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }
            public Int32 Count()
            {
                return L.Count();
            }
            public void Clear()
            {
                L.Clear();
            }
            public Int16 TimeCode
            {
                get
                {
                    return this.Zaman_Kodu;
                }
                set
                {
                    Zaman_Kodu = value;
                }
            }
        }
        #endregion

        #region HOLIDAY GROUPS
        // Tatil Grupları 
        [Guid("52553838-81DF-4443-B2ED-827A11D2E367"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class HolidayGroups
        {
            /// <summary>
            /// Holiday lists in insertion order, addressed only by position.
            /// </summary>
            private List<Holiday> L;                            // Tatil Listesi
            public HolidayGroups()
            {
                L = new List<Holiday>();
            }

            public  Holiday this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }

            /// <summary>
            /// Appends an empty Holiday, with no dates and time code 0, and returns it.
            /// </summary>
            public Holiday Add()
            {
                L.Add(new Holiday());
                return L[L.Count() - 1];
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

        #region DOOR CLASS
        [Guid("FC6A9C79-14B9-4738-B3C0-AB969D17ABC4"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class Door
        {
            /// <summary>
            /// Door number 0 is reserved for "no door". The constructor uses that same value, so a
            /// new Door counts as no door until Door_Num is set.
            /// </summary>
            public const byte NULL_DOOR = 0;

            private Byte Kapi_No;                               // Kapı numarası
            private AntiPassbackUsage AntiPassback;            // Anti-passback kullanılacak mı?
            /// <summary>
            /// Stored as given with no range check, and 0 by default.
            /// </summary>
            private UInt16 Zaman_Kisitlamasi;                   // Zaman Kısıtlaması
            private Boolean Kontor_Kullanimi;                               // Kontör kullanılsın mı?
            /// <summary>
            /// Defaults: no door number, anti-passback not used, time limitation 0 and credit usage
            /// off.
            /// </summary>
            public Door()
            {
                Kapi_No = 0;
                 AntiPassback = AntiPassbackUsage.NotAntiPassbackUsage;
                Zaman_Kisitlamasi = 0;
                Kontor_Kullanimi = false;
            }
            public Byte Door_Num
            {
                get
                {
                    return this.Kapi_No;
                }
                set
                {
                    this.Kapi_No = value;
                }
            }
            public AntiPassbackUsage Anti_Passback
            {
                get
                {
                    return this.AntiPassback;
                }
                set
                {
                    this.AntiPassback = value;
                }
            }
            /// <summary>
            /// Plain pass-through with no validation. Any UInt16 from 0 to 65535 is accepted.
            /// </summary>
            public UInt16 Time_Limitation
            {
                get
                {
                    return this.Zaman_Kisitlamasi;
                }
                set
                {
                    this.Zaman_Kisitlamasi = value;
                }
            }
            public Boolean Credit_Usage
            {
                get
                {
                    return this.Kontor_Kullanimi;
                }
                set
                {
                    this.Kontor_Kullanimi = value;
                }
            }

        }
        #endregion

        #region DOOR ZONE CLASS
        // Kapı Bölgesi Sınıfı
        [Guid("5DDA0C2A-E7DE-4DC8-80FA-11492D7979B9"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class DoorZone
        {
            /// <summary>
            /// Doors in insertion order. Nothing stops two entries from sharing a door number.
            /// </summary>
            private List<Door> L;                                           // Kapı listesi

            public DoorZone()
            {
                L = new List<Door>();
            }

            /// <summary>
            /// Position lookup, not lookup by door number. Position 0 is the first Door added,
            /// whatever its Door_Num.
            /// </summary>
            public Door this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }
            /// <summary>
            /// Appends a default Door, with door number NULL_DOOR, and returns it for the caller to
            /// configure.
            /// </summary>
            public Door Add()
            {
                L.Add(new Door());
                return L[L.Count() - 1];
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

        #region DOOR ZONES CLASS
        // Kapı Biölgeleri
        [Guid("8C642CA0-3ED4-4346-9D3F-C970129B728F"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class DoorZones
        {
            /// <summary>
            /// Door zones in insertion order. Their positions are the numbers that TimeZone's
            /// DoorZone fields can hold.
            /// </summary>
            private List<DoorZone> L;                                       // Kapı bölgesi listesi

            public DoorZones()
            {
                L = new List<DoorZone>();
            }

            public DoorZone this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }
            /// <summary>
            /// Appends an empty DoorZone and returns it. Its position is Count()-1 right after the
            /// call.
            /// </summary>
            public DoorZone Add()
            {
                L.Add(new DoorZone());
                return L[L.Count() - 1];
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

        #region TIME ZONE CLASS
        // TIME ZONE CLASS
        [Guid("D7095412-0D18-4555-B568-6B7D86E645ED"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class TimeZone
        {
            /// <summary>
            /// Eight time code numbers, one for each day of the week plus the holiday slot. They
            /// are plain numbers here and are never looked up.
            /// </summary>
            private Int16 Pazartesi_TimeCode;
            private Int16 Sali_TimeCode;
            private Int16 Carsamba_TimeCode;
            private Int16 Persembe_TimeCode;
            private Int16 Cuma_TimeCode;
            private Int16 Cumartesi_TimeCode;
            private Int16 Pazar_TimeCode;
            private Int16 Tatil_TimeCode;
            /// <summary>
            /// Eight matching door zone numbers, paired with the time code fields above day by day.
            /// </summary>
            private Int16 Pazartesi_DoorZone;
            private Int16 Sali_DoorZone;
            private Int16 Carsamba_DoorZone;
            private Int16 Persembe_DoorZone;
            private Int16 Cuma_DoorZone;
            private Int16 Cumartesi_DoorZone;
            private Int16 Pazar_DoorZone;
            private Int16 Tatil_DoorZone;

            /// <summary>
            /// All sixteen numbers start at -1, meaning none assigned. A caller must set each day
            /// it wants to use.
            /// </summary>
            public TimeZone()
            {
                Pazartesi_TimeCode = -1;
                Sali_TimeCode = -1;
                Carsamba_TimeCode = -1;
                Persembe_TimeCode = -1;
                Cuma_TimeCode = -1;
                Cumartesi_TimeCode = -1;
                Pazar_TimeCode = -1;
                Tatil_TimeCode = -1;
                Pazartesi_DoorZone = -1;
                Sali_DoorZone = -1;
                Carsamba_DoorZone = -1;
                Persembe_DoorZone = -1;
                Cuma_DoorZone = -1;
                Cumartesi_DoorZone = -1;
                Pazar_DoorZone = -1;
                Tatil_DoorZone = -1;

            }
            public Int16 Monday_TimeCode
            {
                get
                {
                    return this.Pazartesi_TimeCode;
                }
                set
                {
                    this.Pazartesi_TimeCode = value;
                }
            }
            public Int16 Tuesday_TimeCode
            {
                get
                {
                    return this.Sali_TimeCode;
                }
                set
                {
                    this.Sali_TimeCode = value;
                }
            }
            public Int16 Wednesday_TimeCode
            {
                get
                {
                    return this.Carsamba_TimeCode;
                }
                set
                {
                    this.Carsamba_TimeCode = value;
                }
            }
            public Int16 Thursday_TimeCode
            {
                get
                {
                    return this.Persembe_TimeCode;
                }
                set
                {
                    this.Persembe_TimeCode = value;
                }
            }
            public Int16 Friday_TimeCode
            {
                get
                {
                    return this.Cuma_TimeCode;
                }
                set
                {
                    Cuma_TimeCode = value;
                }
            }
            public Int16 Saturday_TimeCode
            {
                get
                {
                    return this.Cumartesi_TimeCode;
                }
                set
                {
                    Cumartesi_TimeCode = value;
                }
            }
            public Int16 Sunday_TimeCode
            {
                get
                {
                    return this.Pazar_TimeCode;
                }
                set
                {
                    this.Pazar_TimeCode = value;
                }
            }
            /// <summary>
            /// Time code number that applies on the holiday slot instead of a weekday.
            /// </summary>
            public Int16 Holiday_TimeCode
            {
                get
                {
                    return this.Tatil_TimeCode;
                }
                set
                {
                    Tatil_TimeCode = value;
                }
            }
            public Int16 Monday_DoorZone
            {
                get
                {
                    return this.Pazartesi_DoorZone;
                }
                set
                {
                    this.Pazartesi_DoorZone = value;
                }
            }
            public Int16 Tuesday_DoorZone
            {
                get
                {
                    return this.Sali_DoorZone;
                }
                set
                {
                    this.Sali_DoorZone = value;
                }
            }
            public Int16 Wednesday_DoorZone
            {
                get
                {
                    return this.Carsamba_DoorZone;
                }
                set
                {
                    this.Carsamba_DoorZone = value;
                }
            }
            public Int16 Thursday_DoorZone
            {
                get
                {
                    return this.Persembe_DoorZone;
                }
                set
                {
                    this.Persembe_DoorZone = value;
                }
            }
            public Int16 Friday_DoorZone
            {
                get
                {
                    return this.Cuma_DoorZone;
                }
                set
                {
                    Cuma_DoorZone = value;
                }
            }
            public Int16 Saturday_DoorZone
            {
                get
                {
                    return this.Cumartesi_DoorZone;
                }
                set
                {
                    Cumartesi_DoorZone = value;
                }
            }
            public Int16 Sunday_DoorZone
            {
                get
                {
                    return this.Pazar_DoorZone;
                }
                set
                {
                    this.Pazar_DoorZone = value;
                }
            }
            /// <summary>
            /// Door zone number for the holiday slot, paired with Holiday_TimeCode.
            /// </summary>
            public Int16 Holiday_DoorZone
            {
                get
                {
                    return this.Tatil_DoorZone;
                }
                set
                {
                    Tatil_DoorZone = value;
                }
            }

        }
        #endregion

        #region TIME ZONES CLASS
        // TIME ZONES CLASS
        [Guid("DB8FA54C-A353-484C-ACD9-98EDBF97A6B7"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class TimeZones
        {
            /// <summary>
            /// Time zones in insertion order. Their positions are the numbers that AccessTimeZones
            /// entries can hold.
            /// </summary>
            private List<TimeZone> L;                   // Zaman Bölgeleri

            public TimeZones()
            {
                L = new List<TimeZone>();
            }

            public TimeZone this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
            }
            /// <summary>
            /// Appends a TimeZone whose sixteen numbers are all -1 and returns it.
            /// </summary>
            public TimeZone Add()
            {
                L.Add(new TimeZone());
                return L[L.Count() - 1];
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

        #region ACCESS TIME ZONES CLASS
        // ACCESS TIME ZONES CLASS
        [Guid("1EAA5D3E-2551-4991-950E-C70403A9B715"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class AccessTimeZones
        {
            /// <summary>
            /// Fixed eight entries: Monday through Sunday at indexes 0 to 6, and the holiday slot
            /// at index 7, following the comment below.
            /// </summary>
            private Int16[] Zaman_Bolgeleri;
            // Pzetesi, Salı, Çarşamba, Persembe, Cuma, Cumartesi, Pazar, Tatil
            public AccessTimeZones()
            {
                // Every entry starts at -1, meaning no time zone assigned.
                Zaman_Bolgeleri = new Int16[8];
                for (Int32 c = 0; c < 8; c++)
                    Zaman_Bolgeleri[c] = -1;
            }
            /// <summary>
            /// A get outside 0 to 7 returns -1, the same value as an unset day, so the two cases
            /// look alike to a caller. A set outside 0 to 7 is silently ignored.
            /// </summary>
            public Int16 this[Int32 Index]
            {
                get
                {
                    if (Index > -1 && Index < 8)
                        return Zaman_Bolgeleri[Index];
                    else
                        return -1;
                }
                set
                {
                    if (Index > -1 && Index < 8)
                        Zaman_Bolgeleri[Index] = value;
                }
            }
            /// <summary>
            /// Constant 8, matching the array size fixed in the constructor.
            /// </summary>
            public Int32 Count()
            {
                return 8;
            }
        }
        #endregion

        #region ACCESS GROUP CLASS
        [Guid("C820235F-C115-4119-949C-1CE5C6B64397"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class AccessGroup
        {
            /// <summary>
            /// Starts at -1 and is given its real value by AccessGroups.Add.
            /// </summary>
            private Int32 FGroupCode;                              // Geçiş Grubu Kodu
            private AccessMethod Gecis_Sekli;                  // Geçiş şekli (devamlı veya yasaklı)
            private AccessTimeZones Zaman_Bolgeleri;                // Haftanın günleri ve tatil için 8 zaman bölgesi

            /// <summary>
            /// New groups default to Continuous access, with all eight time zone entries unassigned
            /// (-1).
            /// </summary>
            public AccessGroup()
            {
                FGroupCode = -1;
                Gecis_Sekli = AccessMethod.Continuous;
                Zaman_Bolgeleri = new AccessTimeZones();
            }
            public Int32 GroupCode
            {
                get
                {
                    return this.FGroupCode;
                }
                set
                {
                    this.FGroupCode = value;
                }
            }
            public AccessMethod Access_Method
            {
                get
                {
                    return this.Gecis_Sekli;
                }
                set
                {
                    this.Gecis_Sekli = value;
                }
            }
            /// <summary>
            /// Get-only: callers edit the eight entries in place through this object's indexer.
            /// </summary>
            public AccessTimeZones Time_Zones
            {
                get { return Zaman_Bolgeleri; }
            }
        }
        #endregion

        #region ACCESS GROUPS CLASS
        [Guid("226996FB-369B-49D4-B7D8-68FC4FAECB64"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class AccessGroups
        {
            /// <summary>
            /// Ordering follows the Add overload used. Add(Int32) keeps codes ascending and unique,
            /// and GetPosition depends on that order; Add() appends at the end whatever code it
            /// assigns.
            /// </summary>
            private List<AccessGroup> L;                       // Geçiş Grup Listesi

// Geçiş grupları
            public AccessGroups()
            {
                L = new List<AccessGroup>();
            }
            /// <summary>
            /// The group code is the item count before appending, so with three groups already
            /// stored the new one gets code 3. The item is always appended at the end. After using
            /// Add(Int32), this can produce a code that is out of order or already taken, for
            /// example code 2 appended after codes 5 and 7.
            /// </summary>
            public AccessGroup Add()
            {
                AccessGroup A = new AccessGroup();
                A.GroupCode = L.Count();
                L.Add(A);
                return A;
            }
            /// <summary>
            /// Inserts a new group so that codes stay ascending. It returns null for a negative
            /// code or a code already present; otherwise it returns the new group with GroupCode
            /// set. For example, with codes [2,5,9], Add(7) inserts at position 2 to give
            /// [2,5,7,9], Add(5) returns null, and Add(12) appends.
            /// </summary>
            public AccessGroup Add(Int32 GroupCode)
            {
                if (GroupCode < 0)
                    return null;
                Int32 P;
                AccessGroup A;
                if (this.GetPosition(GroupCode, out P))
                {
                    // GetPosition returns true with P = -1 only when the code already exists, so
                    // this branch is where duplicates are rejected.
                    if (P > -1)
                    {
                        A = new AccessGroup();
                        L.Insert(P, A);
                    }
                    else
                        return null;
                }
                else
                {
                    // A false result means the list is empty or the code is greater than the last
                    // code, so appending keeps the order.
                    A = new AccessGroup();
                    L.Add(A);
                }
                A.GroupCode = GroupCode;
                return A;
            }
            /// <summary>
            /// Assumes L is sorted by GroupCode ascending. It returns true with P set to the
            /// insertion index when some code is larger, and true with P = -1 when the code already
            /// exists. It returns false when the code belongs at the end or the list is empty.
            /// </summary>
            private bool GetPosition(Int32 GroupCode, out Int32 P)
            {
                P = -1;
                if (GroupCode > -1 && L.Count() > 0)
                {
                    // Comparing with the last code first skips the scan for codes that belong at
                    // the end, the common case when codes are added in rising order.
                    if (GroupCode < L[L.Count() - 1].GroupCode)
                    {
                        // Linear scan: the first larger code gives the insertion point. An equal
                        // code found before that means a duplicate. With [2,5,9] and code 6, c = 2
                        // matches, so P = 2.
                        for (Int32 c = 0; c < L.Count(); c++)
                        {
                            if (GroupCode < L[c].GroupCode)
                            {
                                P = c;
                                return true;
                            }
                            else if (GroupCode == L[c].GroupCode)
                                return true;
                        }
                    }
                    else if (GroupCode == L[L.Count() - 1].GroupCode)
                        return true;
                }
                // Reached for an empty list, a negative code, or a code above the last one. The
                // caller appends in all of these cases.
                return false;
            }

            /// <summary>
            /// Indexes by list position, not by group code. With codes [2,5,9], this[1] returns the
            /// group whose code is 5.
            /// </summary>
            public AccessGroup this[Int32 Index]
            {
                get
                {
                    return L[Index];
                }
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
