/*
 * Runs a device broadcast through a native library and collects the devices that answer. Start
 * sends the broadcast for a source and port, then drains the library's pending results one at a
 * time. Each result is decoded into a BroadcastDevice, which is appended to the shared
 * BroadcastDevices list and tagged with the source and port from the call. The list is emptied on
 * every Start, so it only holds replies from the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("C48C7C1F-C3E5-4C3C-8DC2-FDC352824220")]
    public class BroadcastManagement
    {
        /// <summary>Yayın modu</summary>
        public enum BroadcastOperationType
        {
            /// <summary>
            /// The values run 0 to 3 in this order. Start casts the chosen value to a byte for the
            /// native call, so reordering the members changes what is sent.
            /// </summary>
            biBroadcast = 0,
            biBroadcastAll,
            biChangeDeviceNo,
            biChangeDeviceId,
        }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("17D5925B-F503-4AC1-8414-AB0499A3CCA2")]
        public class Broadcast
        {
            private BroadcastDevices Cihazlar;
            private string Kaynak;
            private int Baud_Port;
            /// <summary>
            /// Only its UniqueId is used, as the handle passed to every native broadcast call.
            /// </summary>
            private Devices FDevice;
            public Broadcast()
            {
                Cihazlar = new BroadcastDevices();
                Kaynak = "";
                Baud_Port = 0;
                FDevice = new Devices();
            }
            /// <summary>Yayınla</summary>
            public BroadcastDevices Devices { get { return Cihazlar; } }
            /// <summary>Başlangıcç noktası (IP, COM, USB, File)</summary>
            /// <param name="Source">Kaynak</param>
            /// <param name="Port">Port</param>
            /// <param name="Operation_Type">Operasyon türü</param>
            /// <returns>Başarılı/Başarısız</returns>
            public bool Start(String Source, int Port, BroadcastOperationType Operation_Type)
            {
                // The stored source and port are read later by Cihaz_Bilgisini_Al, so they must be
                // assigned before Read_Devices runs.
                bool Statu = Device_Lib.Broadcast(FDevice.UniqueId, Source, Port, (byte)Operation_Type);
                Cihazlar.Clear();
                this.Kaynak = Source;
                this.Baud_Port = Port;
                // Results are read only when the call succeeded and at least one reply is pending.
                // A failed call still leaves the list empty.
                if (Statu && this.Broadcast_Device_Count() > 0)
                {
                    Read_Devices();
                }
                return Statu;
            }
            private void Read_Devices()
            {
                // Each pass adds one entry and pops the first pending result into it. The loop
                // stops only when the reported pending count reaches zero.
                while (this.Broadcast_Device_Count() > 0)
                {
                    Read_Device(Cihazlar.Add());
                }
            }
            private unsafe void Read_Device(BroadcastDevice Device)
            {
                int ref_size;
                System.IntPtr ref_data = new System.IntPtr();
                // The native call fills a pointer and a size, and those bytes are turned into a
                // managed byte array before decoding.
                Device_Lib.Broadcast_Popup_First_Data(FDevice.UniqueId, ref ref_data, out ref_size);
                // The success flag returned by the decode is ignored, so the entry stays in the
                // list even if decoding fails.
                Cihaz_Bilgisini_Al(Global.ToBytes((byte*)ref_data, ref_size), Device);
            }
            private int Broadcast_Device_Count()
            {
                return Device_Lib.BroadcastCount(FDevice.UniqueId);
            }
            /// <summary>
            /// Reads the device id from bytes 0 to 3 and the device number from bytes 4 to 7. Any
            /// exception yields false, leaving Source and Port already set and the other fields at
            /// their earlier values.
            /// </summary>
            private bool Cihaz_Bilgisini_Al(byte[] Cihaz_Bilgisi, BroadcastDevice Cihaz)
            {
                bool Statu = true;
                try
                {
                    Cihaz.Source = this.Kaynak;
                    Cihaz.Port = this.Baud_Port;
                    Cihaz.Device_Id = (uint)Global.Veri_Sayisal(Cihaz_Bilgisi, 0, 4);
                    Cihaz.Device_Num = (int)Global.Veri_Sayisal(Cihaz_Bilgisi, 4, 4);
                }
                catch
                {
                    Statu = false;
                }
                return Statu;
            }
        }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("9080A2C5-F27D-4C1C-822E-D1A4D142F03B")]
        public class BroadcastDevice
        {
            private string Kaynak;
            private int Baud_Port;
            private uint Cihaz_Id;
            private int Cihaz_No;
            public BroadcastDevice()
            {
                this.Source = "";
                this.Port = 0;
                this.Cihaz_Id = 0;
                this.Cihaz_No = 0;
            }
            /// <summary>Kaynak (IP, COM, USB, File)</summary>
            public String Source { get { return Kaynak; } set { Kaynak = value; } }
            /// <summary>Port</summary>
            public int Port { get { return Baud_Port; } set { Baud_Port = value; } }
            /// <summary>Cihaz Id </summary>
            public uint Device_Id { get { return Cihaz_Id; } set { Cihaz_Id = value; } }
            /// <summary>Cihaz No</summary>
            public int Device_Num { get { return Cihaz_No; } set { Cihaz_No = value; } }
        }
        [ClassInterface(ClassInterfaceType.AutoDual), Guid("36CC605B-ABE1-4C24-BCFF-A7065B693B77")]
        public class BroadcastDevices
        {
            private List<BroadcastDevice> Cihazlar;
            /// <summary> BroadcastDevices constructor</summary>
            public BroadcastDevices()
            {
                Cihazlar = new List<BroadcastDevice>();
            }
            /// <summary>Add new Broadcast Device </summary>
            public BroadcastDevice Add()
            {
                // Returns the new entry so the caller can fill it in place.
                Cihazlar.Add(new BroadcastDevice());
                return Cihazlar[Cihazlar.Count() - 1];
            }
            /// <summary>Find BroadcastDevice</summary>
            /// <returns>BroadcastDevice object</returns>
            public BroadcastDevice this[int Index] { get { return Cihazlar[Index]; } }
            /// <summary> Broadcast Device Count</summary>
            public int Count()
            {
                return Cihazlar.Count();
            }
            /// <summary>Clear</summary>
            public void Clear()
            {
                Cihazlar.Clear();
            }
        }
    }
}
