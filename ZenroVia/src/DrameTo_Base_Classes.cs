/*
 * Parses a device-information reply into a FindDeviceInfo. ExtractDeviceInfo fetches the raw bytes
 * for a UniqueId through Response.AResponse and walks them with one cursor, Poz. It reads the
 * fields one after another in a fixed order; each field is a one-byte length followed by that many
 * bytes, held in Veri until the next read. Every reader writes straight into the FindDeviceInfo
 * passed in, a COM-visible property holder whose constructor sets defaults for everything the
 * reply does not fill.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    public class ExtractDeviceInfo
    {
        private int Poz;
        private int Miktar;
        private byte[] Veri;
        private FindDeviceInfo FDI;
        private byte[] Buf;

        /// <summary>
        /// The target and the reply are kept in fields for the parse, so calls on one instance must
        /// not overlap. The results land in the same FDI object the caller passed in.
        /// </summary>
        public bool Extract_Device_Info(int UniqueId, FindDeviceInfo FDI)
        {
            this.FDI = FDI;
            this.Buf = Response.AResponse(UniqueId);
            return Cihaz_Bilgisini_Al();
        }
        private bool Cihaz_Bilgisini_Al()
        {
            // Any exception in the chain, such as a length byte that runs past the end of Buf, is
            // swallowed and becomes false. Fields already written to FDI before the failure keep
            // their new values.
            try
            {
                // Resetting the cursor lets one instance be reused. The calls below follow the
                // wire order, so moving one of them shifts every later field.
                Poz = 0;
                Terminal_Adi_Al();
                Terminal_Tipi_Al();
                Terminal_Versionu_Al();
                Terminal_Seri_No_Al();
                Baurate_Al();
                Calisma_Modu_Al();
                Alarm_Sinyal_Durumu_Al();
                Tanitim_Karti_Al();
                Silme_Karti_Al();
                Alarm_Sinyal_Suresi_Al();
                Ortak_Calisma_Durumunu_Al();
                Readerlari_Al();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        private void Miktar_Al()
        {
            // A single length byte means no field can be longer than 255 bytes.
            Miktar = (int)Global.Veri_Sayisal(Buf, Poz, 1);
            Poz += 1;
        }
        /// <summary>
        /// Reads one length-prefixed field into Veri and moves Poz past it. For bytes 03 41 42 43
        /// at Poz, Miktar becomes 3, Veri holds the three bytes and Poz advances by 4.
        /// </summary>
        private void Veri_Al()
        {
            Miktar_Al();
            Veri = new byte[Miktar];
            Global.CopyBytes(Veri, Buf, Poz, Miktar);
            Poz += Miktar;
        }
        private void Terminal_Adi_Al()
        {
            Veri_Al();
            // Encoding.Default follows the runtime's default encoding, so non-ASCII text can
            // decode differently between .NET Framework and .NET Core. Trim strips surrounding
            // white space.
            FDI.Device_Name = System.Text.Encoding.Default.GetString(Veri).Trim();
        }
        private void Terminal_Tipi_Al()
        {
            Veri_Al();
            FDI.Device_Type = System.Text.Encoding.Default.GetString(Veri).Trim();
        }
        private void Terminal_Versionu_Al()
        {
            Veri_Al();
            FDI.Device_Version = System.Text.Encoding.Default.GetString(Veri).Trim();
        }
        private void Terminal_Seri_No_Al()
        {
            Veri_Al();
            FDI.Device_Serial_Num = System.Text.Encoding.Default.GetString(Veri).Trim();
        }
        private void Baurate_Al()
        {
            Veri_Al();
            // The number is taken from the first four bytes of the field, whatever Miktar was.
            FDI.Baudrate = (UInt32)Global.Veri_Sayisal(Veri, 0, 4);
        }
        private void Calisma_Modu_Al()
        {
            Veri_Al();
            // A C# enum cast does not check range, so an unknown number still becomes a WorkMode
            // value. The catch only takes effect if reading the byte throws, and then
            // WorkMode.None is stored.
            try
            {
                FDI.Work_Mode = (WorkMode)Global.Veri_Sayisal(Veri, 0, 1);
            }
            catch (Exception)
            {
                FDI.Work_Mode = WorkMode.None;
            }
        }
        private void Alarm_Sinyal_Durumu_Al()
        {
            Veri_Al();
            FDI.Alarm_Signal = Global.Veri_Mantiksal(Veri, 0);
        }
        private void Tanitim_Karti_Al()
        {
            Veri_Al();
            FDI.Presentation_Card = Global.Veri_Sayisal(Veri, 0, 8);
            // Anything at or above Int64.MaxValue is stored as 0, so a field of eight 0xFF bytes
            // yields card number 0.
            if (FDI.Presentation_Card >= (UInt64)Int64.MaxValue)
                FDI.Presentation_Card = 0;
        }
        private void Silme_Karti_Al()
        {
            Veri_Al();
            FDI.Deleting_Card = Global.Veri_Sayisal(Veri, 0, 8);
            if (FDI.Deleting_Card >= (UInt64)Int64.MaxValue)
                FDI.Deleting_Card = 0;
        }
        private void Alarm_Sinyal_Suresi_Al()
        {
            Veri_Al();
            FDI.Alarm_Signal_Duration = (UInt32)Global.Veri_Sayisal(Veri, 0, 4);
        }
        private void Ortak_Calisma_Durumunu_Al()
        {
            Veri_Al();
            FDI.Common_Working = Global.Veri_Mantiksal(Veri, 0);
        }
        private void Readerlari_Al()
        {
            // This only empties the reader list and reads nothing from Buf, so after a successful
            // call FDI.Readers is empty.
            FDI.Readers.Clear();
        }
    }
    /// <summary>
    /// Settable holder for one device's identity and settings. The ClassInterface and Guid
    /// attributes expose it to COM clients as a dual interface with a fixed class id. Source,
    /// Device_Num and Port_Num are not filled by ExtractDeviceInfo.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("6E96D754-5931-4E08-AF03-38B71B646C5F")]
    public class FindDeviceInfo
    {
        private string FKaynak;
        private int FDevice_Num;
        private string FTerminal_Adi;
        private string FTerminal_Tipi;
        private string FTerminal_Versionu;
        private string FTerminal_Seri_No;
        private uint FBaudrate;
        private WorkMode FCalisma_Modu;
        private bool FAlarm_Sinyal;
        private uint FAlarm_Sinyal_Suresi;
        private ulong FTanitim_Karti;
        private ulong FSilme_Karti;
        private int FPort_No;
        private bool FOrtak_Calisma_Durumu;
        private Readers FReaders;

        /// <summary>
        /// Strings start empty rather than null and the work mode starts as Offline, so an object
        /// nobody has parsed into still returns usable values.
        /// </summary>
        public FindDeviceInfo()
        {
            FDevice_Num = 0;
            FKaynak = "";
            FTerminal_Adi = "";
            FTerminal_Tipi = "";
            FTerminal_Versionu = "";
            FTerminal_Seri_No = "";
            FBaudrate = 0;
            FCalisma_Modu = WorkMode.Offline;
            FAlarm_Sinyal = false;
            FTanitim_Karti = 0;
            FSilme_Karti = 0;
            FAlarm_Sinyal_Suresi = 0;
            FPort_No = 0;
            FOrtak_Calisma_Durumu = false;
            FReaders = new Readers();
        }
        public int Device_Num
        {
            set { FDevice_Num = value; }
            get { return FDevice_Num; }
        }
        public string Source
        {
            set { FKaynak = value; }
            get { return FKaynak; }
        }
        public int Port_Num
        {
            set { FPort_No = value; }
            get { return FPort_No; }
        }
        public uint Baudrate
        {
            set { FBaudrate = value; }
            get { return FBaudrate; }
        }
        public string Device_Name
        {
            set { FTerminal_Adi = value; }
            get { return FTerminal_Adi; }
        }
        public string Device_Type
        {
            set { FTerminal_Tipi = value; }
            get { return FTerminal_Tipi; }
        }
        public string Device_Version
        {
            set { FTerminal_Versionu = value; }
            get { return FTerminal_Versionu; }
        }
        public string Device_Serial_Num
        {
            set { FTerminal_Seri_No = value; }
            get { return FTerminal_Seri_No; }
        }
        public WorkMode Work_Mode
        {
            set { FCalisma_Modu = value; }
            get { return FCalisma_Modu; }
        }
        public bool Alarm_Signal
        {
            set { FAlarm_Sinyal = value; }
            get { return FAlarm_Sinyal; }
        }
        public UInt32 Alarm_Signal_Duration
        {
            set { FAlarm_Sinyal_Suresi = value; }
            get { return FAlarm_Sinyal_Suresi; }
        }
        public ulong Presentation_Card
        {
            set { FTanitim_Karti = value; }
            get { return FTanitim_Karti; }
        }
        public ulong Deleting_Card
        {
            set { FSilme_Karti = value; }
            get { return FSilme_Karti; }
        }
        public bool Common_Working
        {
            set { FOrtak_Calisma_Durumu = value; }
            get { return FOrtak_Calisma_Durumu; }
        }
        /// <summary>
        /// Read-only: the Readers created in the constructor stays with this object, and callers
        /// change its contents instead of replacing it.
        /// </summary>
        public Readers Readers
        {
            get { return FReaders; }
        }
    }
}
