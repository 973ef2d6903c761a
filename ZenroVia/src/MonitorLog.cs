/*
 * Record for one access log entry, marked with an AutoDual COM class interface and a fixed GUID.
 * It holds the source string, device number and id, reader number, event, card info, password and
 * time, each exposed through a get/set property over a private field. New instances start with
 * empty or zero values and the AccessSuccessful event. MonitorLogs creates them through its Add
 * method.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C0F57648-1CE7-43FF-9D24-CBD5AE39B559")]
    public class MonitorLog
    {
        private String FIP_Address;
        private int FDevice_Num;
        private int FDevice_Id;
        private ulong FCard_Info;
        private ulong FPassword;
        private LogLib.LogEvent FLog_Event;
        private int FReader_Num;
        private DateTime FTime;

        public MonitorLog()
        {
            FIP_Address = "";
            FDevice_Num = 0;
            FDevice_Id = 0;
            FReader_Num = 0;
            FCard_Info = 0;
            FPassword = 0;
            // new DateTime() is DateTime.MinValue, the starting time until Time is set.
            FTime = new DateTime();
            FLog_Event = LogLib.LogEvent.AccessSuccessful;
        }

        public String Source
        {
            get { return this.FIP_Address; }
            set { this.FIP_Address = value; }
        }

        public int Device_Num
        {
            get { return this.FDevice_Num; }
            set { this.FDevice_Num = value; }
        }

        public int Device_Id
        {
            get { return this.FDevice_Id; }
            set { this.FDevice_Id = value; }
        }

        public int Reader
        {
            get { return this.FReader_Num; }
            set { this.FReader_Num = value; }
        }

        public LogLib.LogEvent Log_Event
        {
            get { return this.FLog_Event; }
            set { this.FLog_Event = value; }
        }

        public ulong Card_Info
        {
            get { return this.FCard_Info; }
            set { this.FCard_Info = value; }
        }

        public ulong Password
        {
            get { return this.FPassword; }
            set { this.FPassword = value; }
        }

        public DateTime Time
        {
            get { return this.FTime; }
            // Rebuilds the value from its components, which drops fractions of a second and sets
            // Kind to Unspecified, so stored times have whole-second precision.
            set { this.FTime = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second); }
        }

        public string EventToString()
        {
            // The text comes from LogLib.Log.EventToString for the stored event.
            return LogLib.Log.EventToString(FLog_Event);
        }
    }
}
