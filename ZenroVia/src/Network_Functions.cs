/*
 * Holds a device's network and time-server settings and converts them to and from a FIFOMini
 * record stream. Encode pushes the fields in a fixed order and adds the MTU, HTTP and NTP fields
 * only when the device version is at least Devices.VERSION_1001. Decode pops the same order back,
 * with a further pack-version check before the HTTP and NTP fields. A field added to one method
 * has to be added at the same position in the other.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("A83E0C7D-E520-4726-A092-7B2A033BAF11")]
    public class NTPInfo
    {
        public string Server_Name;
        public string Server_IP;
        public UInt16 Server_Port;
        public UInt32 RequestTime;
        /// <summary>
        /// Port 123 is the standard NTP port. RequestTime has no unit stated in this code.
        /// </summary>
        public NTPInfo()
        {
            Server_Name = "tr.pool.ntp.org";
            Server_IP = "62.12.173.12";
            Server_Port = 123;
            RequestTime = 60;
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("0D9138BF-9F79-459E-B316-1F3F20A4CBAF")]
    public class NetworkSettings
    {
        public string Device_IP;
        public string Subnet_Mask;
        public string Default_Gateway;
        public string DNS1;
        public string DNS2;
        public string Server_IP;
        public UInt16 Server_Port;
        public UInt16 Listen_Port;
        public bool Client;
        public bool DHCP_Enable;
        public bool Web_Request;
        public bool Keep_Alive;
        public UInt32 Time_Out;
        public string Domain_Name;
        public string File_Path;
        public UInt32 TCP_MTU;
        public HTTPMethod Method;
        public HTTPFormDataType Form_Data_Type;
        public NTPInfo NTP;

        public NetworkSettings()
        {
            Device_IP = "192.168.1.14";
            Subnet_Mask = "255.255.255.0";
            Default_Gateway = "192.168.1.1";
            DNS1 = "192.168.1.1";
            DNS2 = "";
            Server_IP = "";
            Server_Port = 0;
            Listen_Port = 5000;
            Client = false;
            DHCP_Enable = false;
            Web_Request = false;
            Keep_Alive = false;
            Time_Out = 3000;
            Domain_Name = "";
            File_Path = "";
            TCP_MTU = 1300;
            Method = HTTPMethod.Get;
            Form_Data_Type = HTTPFormDataType.UrlEncoded;
            NTP = new NTPInfo();
        }
        /// <summary>
        /// Copies only the fields up to File_Path; TCP_MTU, Method, Form_Data_Type and NTP keep
        /// this object's values. A null argument throws NullReferenceException.
        /// </summary>
        public void Assign(NetworkSettings Network_Settings)
        {
            Device_IP = Network_Settings.Device_IP;
            Subnet_Mask = Network_Settings.Subnet_Mask;
            Default_Gateway = Network_Settings.Default_Gateway;
            DNS1 = Network_Settings.DNS1;
            DNS2 = Network_Settings.DNS2;
            Server_IP = Network_Settings.Server_IP;
            Server_Port = Network_Settings.Server_Port;
            Listen_Port = Network_Settings.Listen_Port;
            Client = Network_Settings.Client;
            DHCP_Enable = Network_Settings.DHCP_Enable;
            Web_Request = Network_Settings.Web_Request;
            Keep_Alive = Network_Settings.Keep_Alive;
            Time_Out = Network_Settings.Time_Out;
            Domain_Name = Network_Settings.Domain_Name;
            File_Path = Network_Settings.File_Path;
        }
        public byte[] Encode(ZenroVia.Devices.ReadDeviceIdRec Device_Rec)
        {
            FIFOMini FIFO = new FIFOMini(null);
            // The length limits are applied to this object's own fields, so Encode also shortens
            // the stored Domain_Name and File_Path.
            if (Domain_Name.Length > 64)
                Domain_Name = Domain_Name.Substring(0, 64);
            if (File_Path.Length > 256)
                File_Path = File_Path.Substring(0, 256);
            // Each address becomes its own record through Global.FromIP. Decode expects each of
            // these records to be exactly four bytes.
            FIFO.Push(Global.FromIP(Device_IP));
            FIFO.Push(Global.FromIP(Subnet_Mask));
            FIFO.Push(Global.FromIP(Default_Gateway));
            FIFO.Push(Global.FromIP(DNS1));
            FIFO.Push(Global.FromIP(DNS2));
            FIFO.Push(Global.FromIP(Server_IP));
            FIFO.Push_UInt16(Server_Port);
            FIFO.Push_UInt16(Listen_Port);
            FIFO.Push_Bool(Client);
            FIFO.Push_Bool(DHCP_Enable);
            FIFO.Push_Bool(Web_Request);
            FIFO.Push_Bool(Keep_Alive);
            FIFO.Push_UInt32(Time_Out);
            FIFO.Push_String(Domain_Name);
            FIFO.Push_String(File_Path);
            // Older devices get only the fields above, so this check must match the one in Decode.
            if (Device_Rec.Device_Version >= Devices.VERSION_1001)
            {
                FIFO.Push_UInt32(TCP_MTU);
                FIFO.Push_Byte((byte)Method);
                FIFO.Push_Byte((byte)Form_Data_Type);
                FIFO.Push_String(NTP.Server_Name);
                FIFO.Push_String(NTP.Server_IP);
                FIFO.Push_UInt16(NTP.Server_Port);
                FIFO.Push_UInt32(NTP.RequestTime);
            }
            return FIFO.Buffer;
        }

        public void Decode(byte[] Value, ZenroVia.Devices.ReadDeviceIdRec Device_Rec)
        {
            FIFOMini FIFO = new FIFOMini(Value);
            Device_IP = Get_IP(FIFO.Pop_UInt32(0));
            Subnet_Mask = Get_IP(FIFO.Pop_UInt32(0));
            Default_Gateway = Get_IP(FIFO.Pop_UInt32(0));
            DNS1 = Get_IP(FIFO.Pop_UInt32(0));
            DNS2 = Get_IP(FIFO.Pop_UInt32(0));
            Server_IP = Get_IP(FIFO.Pop_UInt32(0));
            Server_Port = FIFO.Pop_UInt16(0);
            Listen_Port = FIFO.Pop_UInt16(0);
            Client = FIFO.Pop_Bool(false);
            DHCP_Enable = FIFO.Pop_Bool(false);
            Web_Request = FIFO.Pop_Bool(false);
            Keep_Alive = FIFO.Pop_Bool(false);
            Time_Out = FIFO.Pop_UInt32(0);
            Domain_Name = FIFO.Pop_String();
            File_Path = FIFO.Pop_String();
            if (Device_Rec.Device_Version >= Devices.VERSION_1001)
            {
                TCP_MTU = FIFO.Pop_UInt32(0);
                // An extra 32-bit value read here goes to Devices.Get_Pack_Version. If the result
                // is below Const.PACK_VERSION_1002, Method, Form_Data_Type and the NTP fields keep
                // their current values.
                if (ZenroVia.Devices.Get_Pack_Version(FIFO.Pop_UInt32(0)) >= Const.PACK_VERSION_1002)
                {
                    Method = (HTTPMethod)FIFO.Pop_Byte(0);
                    Form_Data_Type = (HTTPFormDataType)FIFO.Pop_Byte(0);
                    NTP.Server_Name = FIFO.Pop_String();
                    NTP.Server_IP = FIFO.Pop_String();
                    NTP.Server_Port = FIFO.Pop_UInt16(0);
                    NTP.RequestTime = FIFO.Pop_UInt32(0);
                }
            }
        }
        private string Get_IP(UInt32 Value)
        {
            return (Value & 0xFF).ToString() + "." + ((Value >> 8) & 0xFF).ToString() + "." + ((Value >> 16) & 0xFF).ToString() + "." + ((Value >> 24) & 0xFF).ToString();
        }
    }
}
