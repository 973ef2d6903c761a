/*
 * Runs device monitoring through Device_Lib. Start launches a polling thread and asks the library
 * to listen on a port. That thread reads online log records every 10 ms, turns them into
 * MonitorLog entries in Logs, and hands them to a managed event and/or a native callback before
 * clearing them. The other methods build small command payloads (relay open and close, relay
 * trigger, sound, message response) and send them to the device named by Source and Device_Num.
 * Every library call uses the UniqueId of the Devices object made in the constructor, and FStop
 * and FThread are shared between the caller's thread and the polling thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZenroVia
{
    /// <summary>
    /// The fixed Guid and AutoDual expose the class to COM clients; changing the Guid changes the
    /// identity they bind to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1EA4C91B-A0DC-4510-B286-0BE99085372B")]
    public class Monitoring
    {
        public delegate void EventHandlerReadCard(MonitorLog Log);

        public delegate void EventCallBack();
        /// <summary>
        /// Set by Start; the polling thread calls it once for each collected log.
        /// </summary>
        private event EventHandlerReadCard FOnReadCard;

        /// <summary>
        /// Native function pointer taken from Start; IntPtr.Zero means no native callback.
        /// </summary>
        private IntPtr FMonitoring_Callback;
        public Monitoring()
        {
            FStop = false;
            FLogs = new ZenroVia.MonitorLogs();
            FMonitoring_Callback = IntPtr.Zero;
            FDevice = new ZenroVia.Devices();
        }

        public Boolean Start(int Listen_Port, int Max_Connections, EventHandlerReadCard EventReadCardMethod, IntPtr Callback_Method)
        {
            Boolean boReturn = false;
            Thread t = new Thread(new ThreadStart(Thread_Method));
            FOnReadCard = EventReadCardMethod;
            FMonitoring_Callback = Callback_Method;
            // A new start polls again after a Stop; only the newest polling thread keeps running.
            FThread = t;
            FStop = false;
            try
            {
                // The polling thread starts before MonitoringStart; if the start fails, that
                // thread is stopped again.
                t.Start();
                boReturn = Device_Lib.MonitoringStart(FDevice.UniqueId, Listen_Port, Max_Connections);
            }
            catch
            {
                boReturn = false;
            }
            // If MonitoringStart fails or throws, FStop is set, so the thread already started
            // leaves its loop at its next check.
            if (!boReturn)
                FStop = true;

            return boReturn;
        }

        public Boolean Stop()
        {
            // FStop takes the library's result, so if MonitoringStop reports false the polling
            // thread keeps running.
            FStop = Device_Lib.MonitoringStop(FDevice.UniqueId);
            return FStop;
        }

        private Boolean FStop;
        private Thread FThread;

        /// <summary>
        /// Relay_Num is 1-based (1 to 16) and is sent 0-based, so relay 1 becomes byte 0; outside
        /// that range nothing is sent and false is returned. The payload is 4 bytes: relay index,
        /// the value 1 (CloseRelay sends 0), then Seconds in 2 bytes.
        /// </summary>
        public Boolean OpenRelay(string Source, int Device_Num, UInt16 Seconds, int Relay_Num)
        {
            Boolean boReturn = false;
            if ((Relay_Num >= 1) && (Relay_Num <= 16))
            {
                Byte[] BT = new Byte[0];
                if (Relay_Num > 0)
                {
                    Relay_Num--;
                }
                Global.AddByte(ref BT, (Byte)Relay_Num);
                Global.AddByte(ref BT, 1);
                Global.AddBytes(ref BT, Global.Sayisal_Veri(Seconds, 2));
                boReturn = Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Role_Ac_Kapa, BT);
            }
            return boReturn;
        }

        /// <summary>
        /// Same relay range and 0-based conversion as the first overload, but the payload is 10
        /// bytes: relay index, 1, then both durations at 4 bytes each.
        /// </summary>
        public Boolean OpenRelay(string Source, int Device_Num, uint Relay_Duration_Milliseconds, uint Led_Ok_Duration_Milliseconds, int Relay_Num)
        {
            Boolean boReturn = false;
            if ((Relay_Num >= 1) && (Relay_Num <= 16))
            {
                Byte[] BT = new Byte[0];
                if(Relay_Num > 0)
                {
                    Relay_Num--;
                }
                Global.AddByte(ref BT, (Byte)Relay_Num);
                Global.AddByte(ref BT, 1);
                Global.AddBytes(ref BT, Global.Sayisal_Veri(Relay_Duration_Milliseconds,4));
                Global.AddBytes(ref BT, Global.Sayisal_Veri(Led_Ok_Duration_Milliseconds, 4));
                boReturn = Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Role_Ac_Kapa, BT);
            }
            return boReturn;
        }

        /// <summary>
        /// Uses Cmd_Relay_Trigger and has no 1/0 byte, so the payload is 11 bytes: relay index, two
        /// 4-byte durations, reader number and sound type. Reader_Num must be 1 to 16 and, unlike
        /// Relay_Num, is sent without subtracting 1.
        /// </summary>
        public Boolean OpenRelay(string Source, int Device_Num, uint Relay_Duration_Milliseconds, uint Led_Ok_Duration_Milliseconds, int Relay_Num, int Reader_Num, ZenroVia.SoundType Sound_Type)
        {
            Boolean boReturn = false;
            if (Reader_Num > 0 && Reader_Num <= 16 && Relay_Num>0 && Relay_Num<=16)
            {
                Byte[] BT = new Byte[0];
                if (Relay_Num > 0)
                {
                    Relay_Num--;
                }
                Global.AddByte(ref BT, (Byte)Relay_Num);
                Global.AddBytes(ref BT, Global.Sayisal_Veri(Relay_Duration_Milliseconds, 4));
                Global.AddBytes(ref BT, Global.Sayisal_Veri(Led_Ok_Duration_Milliseconds, 4));
                Global.AddByte(ref BT, (Byte)Reader_Num);
                Global.AddByte(ref BT, (Byte)Sound_Type);
                boReturn = Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Relay_Trigger, BT);
            }
            return boReturn;
        }

        /// <summary>
        /// Sends the same 10-byte shape as the duration overload of OpenRelay, with 0 in place of 1
        /// and both durations zero.
        /// </summary>
        public Boolean CloseRelay(string Source, int Device_Num, int Relay_Num)
        {
            Boolean boReturn = false;
            if ((Relay_Num >= 1) && (Relay_Num <= 16))
            {
                Byte[] BT = new Byte[0];
                if (Relay_Num > 0)
                {
                    Relay_Num--;
                }
                Global.AddByte(ref BT, (Byte)Relay_Num);
                Global.AddByte(ref BT, 0);
                Global.AddBytes(ref BT, Global.Sayisal_Veri(0, 4));
                Global.AddBytes(ref BT, Global.Sayisal_Veri(0, 4));
                boReturn = Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Role_Ac_Kapa, BT);
            }
            return boReturn;
        }

        /// <summary>
        /// Two-byte payload of reader number (1 to 16, sent as given) and sound type; any other
        /// reader number returns false without sending.
        /// </summary>
        public Boolean Sound(string Source, int Device_Num, int Reader_Num, ZenroVia.SoundType Sound_Type)
        {
            Boolean boReturn = false;
            if (Reader_Num > 0 && Reader_Num <= 16)
            {
                Byte[] BT = new Byte[0];
                Global.AddByte(ref BT, (Byte)Reader_Num);
                Global.AddByte(ref BT, (Byte)Sound_Type);
                boReturn = Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Sound, BT);
            }
            return boReturn;
        }

        /// <summary>
        /// Message_Info must not be null; it is encoded with Response_Wait false.
        /// </summary>
        public Boolean Response(string Source, int Device_Num, MessageInfo Message_Info)
        {
            return Device_Lib.MonitorSendBytes(FDevice.UniqueId, Source, Device_Num, Command.Cmd_Monitoring_Response, Message_Info.Encode(false));
        }

        /// <summary>
        /// Appends each complete record of LOG_SIZE_ONLINE bytes from the library buffer to Logs; a
        /// shorter remainder is ignored.
        /// </summary>
        private unsafe void Read_Log()
        {
            int i;
            int Length = 0;
            IntPtr Buffer = IntPtr.Zero;
            Device_Lib.MonitoringReadLogs(FDevice.UniqueId, ref Buffer, out Length);
            MonitorLog Log;
            byte[] BT = Global.ToBytes((Byte*)Buffer, Length);
            i = 0;
            while (Length >= Const.LOG_SIZE_ONLINE)
            {
                Log = Logs.Add();
                // Record bytes 0 to 3 are written in decimal and joined by dots.
                Log.Source = BT[i].ToString() + "." + BT[i + 1].ToString() + "." + BT[i + 2].ToString() + "." + BT[i + 3].ToString();
                Log.Device_Num = (int)Global.Veri_Sayisal(BT, i + 10, 4);
                Log.Device_Id = (int)Global.Veri_Sayisal(BT, i + 14, 4);
                // The record stores the reader 0-based, so raw byte 0 becomes reader 1.
                Log.Reader = BT[i + 19] + 1;
                Log.Log_Event = (ZenroVia.LogLib.LogEvent)BT[i + 20];
                Log.Card_Info = Global.Veri_Sayisal(BT, i + 21, 8);
                Log.Password = Global.Veri_Sayisal(BT, i + 29, 8);
                // Time is the moment the record is read here, not a value taken from the record.
                Log.Time = DateTime.Now;
                if (Log.Reader > Const.MAX_READER_CAPACITY)
                {
                    Log.Reader = 255;
                }
                i += Const.LOG_SIZE_ONLINE;
                Length -= Const.LOG_SIZE_ONLINE;
            }
        }

        private void Thread_Method()
        {
            // Polls every 10 ms until Stop sets FStop or a later Start replaces this thread; the
            // loop runs on its own thread started by Start.
            while (!FStop && FThread == Thread.CurrentThread)
            {
                Thread.Sleep(10);

                Read_Log();
                // Hands the whole batch in Logs to FOnReadCard one log at a time, then calls the
                // native callback once per batch, then clears Logs. When neither handler is set,
                // Logs is not cleared, so entries build up for callers reading the Logs property.
                if (Logs.Count() > 0)
                {
                    if ((FOnReadCard != null) || (FMonitoring_Callback != System.IntPtr.Zero))
                    {
                        if (FOnReadCard != null)
                        {
                            for (Int32 i = 0; i < Logs.Count(); i++)
                            {
                                FOnReadCard(FLogs[i]);
                            }
                        }

                        if (FMonitoring_Callback != System.IntPtr.Zero)
                        {
                            // The pointer is turned into an EventCallBack delegate for each batch,
                            // so it must point to a function with no arguments and no return
                            // value.
                            EventCallBack CallBack = Marshal.GetDelegateForFunctionPointer(FMonitoring_Callback, typeof(EventCallBack)) as EventCallBack;
                            CallBack();
                        }

                        FLogs.Clear();
                    }
                }
            }
        }

        private MonitorLogs FLogs;
        public MonitorLogs Logs
        {
            get { return FLogs; }
        }

        private Devices FDevice;

        /// <summary>
        /// Gives COM callers an IntPtr.Zero to pass as Callback_Method to Start when no native
        /// callback is wanted.
        /// </summary>
        public IntPtr Null()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Reads the library's connection buffer as back-to-back 4-byte groups and adds each group
        /// to Connections as dotted decimal text.
        /// </summary>
        public unsafe void Get_Connections(ZenroVia.ConnectionDeviceList Connections)
        {
            int i, Length;
            IntPtr Buffer = IntPtr.Zero;
            Device_Lib.MonitoringGetConnections(FDevice.UniqueId, ref Buffer, out Length);
            byte[] BT = Global.ToBytes((Byte*)Buffer, Length);

            i = 0;
            while (i < BT.Length)
            {
                Connections.Add(BT[i++].ToString() + "." + BT[i++].ToString() + "." + BT[i++].ToString() + "." + BT[i++].ToString());
            }
        }

        public Boolean Connected(string IP_Addr)
        {
            return Device_Lib.MonitoringConnected(FDevice.UniqueId, IP_Addr);
        }
    }
}
