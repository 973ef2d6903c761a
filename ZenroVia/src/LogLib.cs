using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [Guid("934A713A-0100-4558-8AF6-C2FFE64C912A"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class LogLib
    {
        /// <summary>
        /// The event byte of a log record. Only the successful access is named; every other byte
        /// the panel sends is kept as its number.
        /// </summary>
        public enum LogEvent
        {
            AccessSuccessful = 0
        }

        #region LOG EVENT OPTIONS CLASS
        // Hangi olayların kaydedileceği, 64 bitlik ayar
        [Guid("0D56067A-A696-431F-B8DE-E1147B25528F"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class LogEventOptions
        {
            private UInt64 Secenekler;

            public UInt64 Encode()
            {
                return Secenekler;
            }
            public void Decode(UInt64 Value)
            {
                Secenekler = Value;
            }
        }
        #endregion

        #region LOG CLASS
        // Olay kaydı
        [Guid("D800A023-9DB4-42B6-968E-9F8D6829E8A9"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class Log
        {
            private String FSource;
            private Int32 FDevice_Num;
            private UInt64 FCard_Info;
            private Int32 FReader;
            private LogEvent FLog_Event;
            private DateTime FTime;
            private Int64 FRegistration_Number;

            public Log()
            {
                FSource = "";
                FDevice_Num = 0;
                FCard_Info = 0;
                FReader = 0;
                FLog_Event = LogEvent.AccessSuccessful;
                FTime = new DateTime(2000, 1, 1, 0, 0, 0);
                FRegistration_Number = 0;
            }
            public String Source
            {
                get { return FSource; }
                set { FSource = value; }
            }
            public Int32 Device_Num
            {
                get { return FDevice_Num; }
                set { FDevice_Num = value; }
            }
            public UInt64 Card_Info
            {
                get { return FCard_Info; }
                set { FCard_Info = value; }
            }
            /// <summary>
            /// 1-based reader number; 0xFF marks a reader the record could not name.
            /// </summary>
            public Int32 Reader
            {
                get { return FReader; }
                set { FReader = value; }
            }
            public LogEvent Log_Event
            {
                get { return FLog_Event; }
                set { FLog_Event = value; }
            }
            public DateTime Time
            {
                get { return FTime; }
                set { FTime = value; }
            }
            public Int64 Registration_Number
            {
                get { return FRegistration_Number; }
                set { FRegistration_Number = value; }
            }
            /// <summary>
            /// A record is valid when it names a reader 1 to 16 and carries a time after the
            /// panel's epoch, 2000-01-01 00:00; an erased or never written slot fails one of them.
            /// </summary>
            public bool IsValid()
            {
                return (FReader >= 1) && (FReader <= 16) && (FTime > new DateTime(2000, 1, 1, 0, 0, 0));
            }
            public String EventToString()
            {
                return EventToString(FLog_Event);
            }
            public static String EventToString(LogEvent Log_Event)
            {
                if (Enum.IsDefined(typeof(LogEvent), Log_Event))
                    return Log_Event.ToString();
                return "Event " + ((int)Log_Event).ToString();
            }
        }
        #endregion

        #region LOGS CLASS
        [Guid("9AD1E726-D056-42E9-BC84-5CE1C2D9EFA3"),
        ClassInterface(ClassInterfaceType.AutoDual)]
        public class Logs
        {
            private List<Log> L;                                    // Olay listesi

            public Logs()
            {
                L = new List<Log>();
            }
            /// <summary>
            /// Returns the new record so the caller fills it in place.
            /// </summary>
            public Log Add()
            {
                L.Add(new Log());
                return L[L.Count() - 1];
            }
            public Log this[Int32 Index]
            {
                get { return L[Index]; }
            }
            public Int32 Count()
            {
                return L.Count();
            }
            public void Delete(Int32 Index)
            {
                L.RemoveAt(Index);
            }
            public void Clear()
            {
                L.Clear();
            }
        }
        #endregion
    }
}
