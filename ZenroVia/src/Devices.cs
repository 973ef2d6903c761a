/*
 * Wraps a numbered handle from Device_Lib and turns each public call into one or more request and
 * reply exchanges with an access-control terminal addressed by Source, Port and Device_Num. Most
 * commands first check isBusy and then run __Read_Device_Capacity. That call asks the terminal for
 * its id, firmware version, record sizes and option word, and re-applies the crypto flag and
 * stored password to the connection before the real command is sent. The reported Device_Version
 * then picks the byte layout, batch sizes and optional pack-version headers for users, logs,
 * readers, time codes, holidays, zones and sensors. Replies are read back through Response by
 * UniqueId after each send.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("64024231-C2EB-4770-8555-089BB7515803")]
    public class Devices
    {
        /// <summary>
        /// Firmware thresholds compared with Device_Version from the capacity reply. A feature or
        /// wider layout applies when Device_Version is at or above the named value; for example, a
        /// terminal reporting 995 takes the 990 and 991 branches but none of the 1000 ones.
        /// </summary>
        public const int VERSION_1030 = 1030;
        public const int VERSION_1025 = 1025;
        public const int VERSION_1002 = 1002;
        public const int VERSION_1001 = 1001;
        public const int VERSION_1000 = 1000;
        public const int VERSION_997 = 997;
        public const int VERSION_991 = 991;
        public const int VERSION_990 = 990;
        public const int VERSION_962 = 962;
        public const int VERSION_960 = 960;
        public const int VERSION_950 = 950;
        public const int VERSION_910 = 910;
        public const int VERSION_900 = 900;
        public const int VERSION_868 = 868;
        public const int VERSION_867 = 867;
        public const int VERSION_865 = 865;
        public const int VERSION_864 = 864;
        public const int VERSION_800 = 800;
        public const int VERSION_790 = 790;
        public const int VERSION_792 = 792;

        /// <summary>
        /// Connection settings shared by every call on this instance. The password and crypto flag
        /// always go together to Device_Lib.Set_Communication. Callers never set the crypto flag
        /// directly: it is copied from the terminal's option word during a capacity read.
        /// </summary>
        private class Options
        {
            public bool Crypto_Enabled = false;
            public string Password = "";
        }

        /// <summary>
        /// Stored in bits 21-25 of the device option word. A cast from that 5-bit field can produce
        /// values outside the listed members.
        /// </summary>
        public enum DeviceLanguage : int
        {
            langTR = 0,
            langEN = 1,
        }

        /// <summary>
        /// Flag values equal the bit weights in the capability word at offset 28 of the capacity
        /// reply, and several can be set at once. UserName changes the user record layout and
        /// TimePeriodRelays changes the time code item layout.
        /// </summary>
        public enum SystemProperties : int
        {
            None = 0,
            SDModel = 1,
            Lifetime = 2,
            GroupAccessZone = 4,
            UserName = 8,
            TimePeriodRelays = 16,
        }

        /// <summary>
        /// Handle returned by Device_Lib.Create_Device. It selects this instance's connection
        /// settings, busy state and last reply inside Device_Lib and Response, and it is released
        /// in the finalizer.
        /// </summary>
        public int UniqueId;
        private Options FOptions = new Options();

        /// <summary>
        /// Allocates a library handle with no password. The crypto flag stays false until a
        /// capacity read reports otherwise.
        /// </summary>
        public Devices()
        {
            UniqueId = Device_Lib.Create_Device();
        }

        /// <summary>
        /// The handle is created first so that the Password setter has a valid UniqueId to pass to
        /// Set_Communication.
        /// </summary>
        public Devices(string Password)
        {
            UniqueId = Device_Lib.Create_Device();
            this.Password = Password;
        }

        /// <summary>
        /// Releases the library handle during finalization, at a time chosen by the garbage
        /// collector rather than when the caller stops using the object.
        /// </summary>
        ~Devices()
        {
            Device_Lib.Destroy_Device(UniqueId);
        }

        /// <summary>
        /// Returns Device_Lib's own information string; no terminal is contacted. Get_Lib_Version
        /// works the same way.
        /// </summary>
        public string Get_DLL_Info()
        {
            return Device_Lib.DLL_Info();
        }

        public string Get_Lib_Version()
        {
            return Device_Lib.Lib_Version();
        }

        /// <summary>
        /// Returns the sentinel card number. The card write methods substitute it for 0 or
        /// out-of-range input, and the card read methods report it back as 0.
        /// </summary>
        public UInt64 Empty_Card_Num()
        {
            return Const.BOS_KART_NO;
        }

        /// <summary>
        /// The getter returns an empty string, so the stored password cannot be read back. The
        /// setter stores the value and immediately re-applies it with the current crypto flag, so
        /// later sends on this handle use it.
        /// </summary>
        public string Password
        {
            get
            {
                return "";
            }
            set
            {
                FOptions.Password = value;
                Device_Lib.Set_Communication(UniqueId, FOptions.Crypto_Enabled, FOptions.Password);
            }
        }

        // Also set properties of the physical device
        private bool __Read_Device_Capacity(String Source, Int32 Port, Int32 Device_Num, ReadDeviceIdRec Device_Rec)
        {
            // Every field is reset first, so a short reply leaves zeros rather than values from an
            // earlier call. Reader_Count is the exception: it defaults to MAX_READER_CAPACITY, so
            // a reply of 24 bytes or fewer still sizes reader-dependent data for the largest
            // terminal.
            Device_Rec.Device_Model = 0;
            Device_Rec.Device_Id = 0;
            Device_Rec.Device_Version = 0;
            Device_Rec.Adding_User_Count = 0;
            Device_Rec.User_Size = 0;
            Device_Rec.SizeOf_TUser = 0;
            Device_Rec.Log_Size = 0;
            Device_Rec.Reader_Count = Const.MAX_READER_CAPACITY;
            Device_Rec.System_Properties = SystemProperties.None;
            Device_Rec.Memory_Size = 0;
            Device_Rec.SizeOf_TReader = 0;
            Device_Rec.SizeOf_TUserReader = 0;
            Device_Rec.UserReader_Size = 0;
            Device_Rec.UserReaders_Size = 0;
            Device_Rec.Group_Access_Zones_Count = 0;
            Device_Rec.Group_Access_Zone_Size = 0;
            Device_Rec.Group_Access_Zones_Size = 0;
            Device_Rec.TimeCode_Item_Size = 0;
            Device_Rec.TimeCode_Record_Size = 0;
            Device_Rec.Device_Options.Clear();

            // Returns before sending if the handle is busy. A false result here makes every caller
            // that depends on this method return false without sending its own command.
            if (isBusy(this.UniqueId))
                return false;
            // Cmd_Terminal_Id_Oku carries no payload. The reply is a run of fixed-offset fields,
            // most of them four bytes wide, and newer firmware sends more of them.
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Id_Oku, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                return false;

            // Each field is read only when the reply extends past its offset. Older firmware
            // returning, say, 28 bytes therefore fills Device_Id through Reader_Count and leaves
            // every later field at its reset value. The test only checks that the reply passes the
            // field's first byte, so whole fields are expected.
            if (Response.Size(this.UniqueId) > 0)
                Device_Rec.Device_Id = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 4);
            if (Response.Size(this.UniqueId) > 4)
                Device_Rec.Device_Version = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 4, 4);
            if (Response.Size(this.UniqueId) > 8)
                Device_Rec.Adding_User_Count = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 8, 4);
            if (Response.Size(this.UniqueId) > 12)
                Device_Rec.User_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 12, 4);
            if (Response.Size(this.UniqueId) > 16)
                Device_Rec.SizeOf_TUser = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 16, 4);
            if (Response.Size(this.UniqueId) > 20)
                Device_Rec.Log_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 20, 4);
            if (Response.Size(this.UniqueId) > 24)
                Device_Rec.Reader_Count = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 24, 4);
            // Bits 0-4 of the word at offset 28 map one-to-one onto SystemProperties; a value of
            // 9, for example, sets SDModel and UserName. Higher bits are ignored.
            if (Response.Size(this.UniqueId) > 28) // SDModel, Lifetime, GroupAccessZone, UserName System_Properties
            {
                UInt32 sysval = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 28, 4);
                if ((sysval & 1) > 0) Device_Rec.System_Properties |= SystemProperties.SDModel;
                if ((sysval & 2) > 0) Device_Rec.System_Properties |= SystemProperties.Lifetime;
                if ((sysval & 4) > 0) Device_Rec.System_Properties |= SystemProperties.GroupAccessZone;
                if ((sysval & 8) > 0) Device_Rec.System_Properties |= SystemProperties.UserName;
                if ((sysval & 16) > 0) Device_Rec.System_Properties |= SystemProperties.TimePeriodRelays;
            }
            // The memory size is the only eight-byte field. It covers offsets 32-39, so the next
            // field starts at 40.
            if (Response.Size(this.UniqueId) > 32) // SD Memory Size
                Device_Rec.Memory_Size = Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 32, 8);
            if (Response.Size(this.UniqueId) > 40)
                Device_Rec.SizeOf_TReader = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 40, 4);
            if (Response.Size(this.UniqueId) > 44)
                Device_Rec.SizeOf_TUserReader = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 44, 4);
            if (Response.Size(this.UniqueId) > 48)
                Device_Rec.UserReader_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 48, 4);
            if (Response.Size(this.UniqueId) > 52)
                Device_Rec.Group_Access_Zones_Count = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 52, 4);
            if (Response.Size(this.UniqueId) > 56)
                Device_Rec.Group_Access_Zone_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 56, 4);
            if (Response.Size(this.UniqueId) > 60)
                Device_Rec.Group_Access_Zones_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 60, 4);
            if (Response.Size(this.UniqueId) > 64)
                Device_Rec.Device_Model = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 64, 4);
            if (Response.Size(this.UniqueId) > 68)
                Device_Rec.TimeCode_Item_Size = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 68, 4);
            // The option word at offset 72 has the same bit layout Read_Device_Options decodes.
            // Bits 1, 2 and 5 are flags, bits 6-16 hold an eleven-bit restart time decoded with
            // type code 1, bits 17-20 are flags, and bits 21-25 hold the language.
            if (Response.Size(this.UniqueId) > 72) // Device Options
            {
                UInt32 Options_Value = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 72, 4);
                Device_Rec.Device_Options.Daylight_Saving_Time = ((Options_Value >> 1) & 1) != 0;
                Device_Rec.Device_Options.TimeSync_Mode = ((Options_Value >> 2) & 1) != 0;
                Device_Rec.Device_Options.Web_Request = ((Options_Value >> 5) & 1) != 0;
                Decode_DateTime(((Options_Value >> 6) & 0x7FF), 1, out Device_Rec.Device_Options.Restart_Time);
                Device_Rec.Device_Options.Access_Control = ((Options_Value >> 17) & 1) != 0;
                Device_Rec.Device_Options.Crypto_Web_Request = ((Options_Value >> 18) & 1) != 0;
                Device_Rec.Device_Options.Crypto_Comm = ((Options_Value >> 19) & 1) != 0;
                Device_Rec.Device_Options.Card_Data_Read_Enable = ((Options_Value >> 20) & 1) != 0;
                Device_Rec.Device_Options.Language = (DeviceLanguage)((Options_Value >> 21) & 0x1F);
                // Copying Crypto_Comm into FOptions and calling Set_Communication keeps the
                // connection's crypto mode in step with the terminal on every command. A change
                // made by Write_Crypto_Comm or Write_Device_Options therefore takes effect at the
                // next call's capacity read, provided the reply reaches offset 72.
                FOptions.Crypto_Enabled = Device_Rec.Device_Options.Crypto_Comm;
                Device_Lib.Set_Communication(this.UniqueId, FOptions.Crypto_Enabled, FOptions.Password);
            }
            // Users
            Device_Rec.UserReaders_Size = Device_Rec.UserReader_Size * Device_Rec.Reader_Count;
            // Derived totals, computed rather than received. UserReaders_Size is the per-reader
            // user block times the reader count (6 bytes × 16 readers = 96), and User_Decode uses
            // it on 900+. TimeCode_Record_Size is the item size times ZAMAN_KODU_PARCA_SAYISI, and
            // Read_Time_Code compares it with the reply length on 991+.
            Device_Rec.TimeCode_Record_Size = Device_Rec.TimeCode_Item_Size * Const.ZAMAN_KODU_PARCA_SAYISI;
            return true;
        }

        /// <summary>
        /// Overload for callers that only need the side effects: a successful exchange and
        /// refreshed crypto settings. The filled record is thrown away.
        /// </summary>
        private bool __Read_Device_Capacity(String Source, Int32 Port, Int32 Device_Num)
        {
            return __Read_Device_Capacity(Source, Port, Device_Num, new ReadDeviceIdRec());
        }


        /// <summary>
        /// Returns the raw version word only when its masked bits equal PACK_VERSION_VALUE and it
        /// is at least PACK_VERSION_1000. Anything else yields 0, so callers can treat 0 as "no
        /// pack version".
        /// </summary>
        public static uint Get_Pack_Version(uint Raw_Version_Value)
        {
            UInt32 res = 0;
            if (((Raw_Version_Value & Const.PACK_VERSION_MASK) == Const.PACK_VERSION_VALUE) && (Raw_Version_Value >= Const.PACK_VERSION_1000))
                res = Raw_Version_Value;
            return res;
        }

        /// <summary>
        /// Returns three identity values from a single capacity exchange. On failure the ref
        /// arguments keep whatever the caller passed in.
        /// </summary>
        public bool Read_Device_Id(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Device_Id, ref UInt32 Device_Version, ref UInt32 Reader_Count)
        {
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
            if (__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
            {
                Device_Id = Device_Rec.Device_Id;
                Device_Version = Device_Rec.Device_Version;
                Reader_Count = Device_Rec.Reader_Count;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the new id as four bytes with Cmd_Terminal_Id_Yaz after the capacity read. The
        /// result is true only when the terminal answers Cmd_Tamam.
        /// </summary>
        public bool Write_Device_Id(String Source, Int32 Port, Int32 Device_Num, UInt32 New_Device_Id)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Id_Yaz, Global.Sayisal_Veri((UInt64)New_Device_Id, 4), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Succeeds when the terminal answers Cmd_Device_No_Oku with Cmd_Tamam. The reply body is
        /// not read, so the call only confirms that the addressed device responds.
        /// </summary>
        public bool Device_Control(String Source, Int32 Port, Int32 Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Device_No_Oku, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// The payload is the current Device_Id in four bytes followed by the new number in two; id
        /// 5 and number 12, for example, give a six-byte payload. The request is still addressed to
        /// the current Device_Num.
        /// </summary>
        public bool Device_Num_Change(String Source, Int32 Port, Int32 Device_Num, UInt32 Device_Id, Int32 New_Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            Byte[] Buffer = new Byte[0];
            Global.AddBytes(ref Buffer, Global.Sayisal_Veri((UInt64)Device_Id, 4));
            Global.AddBytes(ref Buffer, Global.Sayisal_Veri((UInt64)New_Device_Num, 2));

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Device_No_Yaz, Buffer, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Read methods of this shape share one pattern. On success the ref value comes from the
        /// reply and true is returned. If the handle is busy, or any step after the capacity read
        /// fails, the value is reset to a default (false here). A failed capacity read returns
        /// false and leaves the ref value untouched.
        /// </summary>
        public bool Read_System_Started_Signal_Status(String Source, Int32 Port, Int32 Device_Num,
            ref Boolean Signal_Enable)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                // The three nested checks need the send to succeed, the reply command to be
                // Cmd_Tamam and the body to be non-empty. Only then is byte 0 passed to
                // Global.Veri_Mantiksal.
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_System_Started_Signal_Enable_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Signal_Enable = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            Signal_Enable = false;
            return false;
        }

        /// <summary>
        /// Sends the flag through Global.Mantiksal_Veri. Like the other simple writers it returns
        /// the Cmd_Tamam test, so a terminal that rejects the value gives false rather than an
        /// exception.
        /// </summary>
        public bool Write_System_Started_Signal_Status(String Source, Int32 Port, Int32 Device_Num, Boolean Signal_Enable)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_System_Started_Signal_Enable_Yaz, Global.Mantiksal_Veri(Signal_Enable), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Decodes a four-byte duration from bytes 0-3. Zero with a false return means nothing was
        /// received; zero with true is a real device value.
        /// </summary>
        public bool Read_Alarm_Relay_Duration_of_Readers(String Source, Int32 Port, Int32 Device_Num,
            ref UInt32 Relay_Duration)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Alarm_Relay_Duration_of_Readers_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Relay_Duration = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 4);
                            return true;
                        }
            }
            Relay_Duration = 0;
            return false;
        }

        /// <summary>
        /// Writes the duration in four bytes, the width Read_Alarm_Relay_Duration_of_Readers
        /// decodes.
        /// </summary>
        public bool Write_Alarm_Relay_Duration_of_Readers(String Source, Int32 Port, Int32 Device_Num, UInt32 Relay_Duration)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Alarm_Relay_Duration_of_Readers_Yaz, Global.Sayisal_Veri(Relay_Duration, 4), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Decodes an eight-byte mask. Unlike the card readers below, values at or above
        /// BOS_KART_NO are passed through unchanged.
        /// </summary>
        public bool Read_Card_Mask_Value(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Mask_Value)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kart_Mask_Value_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Mask_Value = Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8);
                            return true;
                        }
            }
            Mask_Value = 0;
            return false;
        }

        public bool Write_Card_Mask_Value(String Source, Int32 Port, Int32 Device_Num, UInt64 Mask_Value)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            // Out-of-range masks are replaced before sending: 0, or anything above BOS_KART_NO,
            // becomes BOS_KART_NO. Writing 0 therefore stores the empty-card sentinel rather than
            // a zero mask.
            if (Mask_Value < 1 || Mask_Value > Const.BOS_KART_NO)
                Mask_Value = Const.BOS_KART_NO;
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kart_Mask_Value_Yaz, Global.Sayisal_Veri(Mask_Value, 8), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Decodes bytes 0-3 as the rate and returns it as reported, with no check against a list
        /// of supported rates.
        /// </summary>
        public bool Read_Baudrate(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Baudrate)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Baudrate_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Baudrate = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 4);
                            return true;
                        }
            }
            Baudrate = 0;
            return false;
        }

        /// <summary>
        /// Sends the rate as four bytes with Cmd_Baudrate_Yaz and reports whether the terminal
        /// acknowledged it.
        /// </summary>
        public bool Write_Baudrate(String Source, Int32 Port, Int32 Device_Num, UInt32 Baudrate)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Baudrate_Yaz, Global.Sayisal_Veri((UInt64)Baudrate, 4), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Only bytes 0-1 are decoded, so the ref value lies between 0 and 65535 even though it is
        /// a UInt32.
        /// </summary>
        public bool Read_Local_Sensor_Sensibility(String Source, Int32 Port, Int32 Device_Num,
            ref UInt32 Local_Sensor_Sensibility)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Local_Sensor_Sensibility_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Local_Sensor_Sensibility = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 2);
                            return true;
                        }
            }
            Local_Sensor_Sensibility = 0;
            return false;
        }

        /// <summary>
        /// Writes the same two-byte field that Read_Local_Sensor_Sensibility decodes.
        /// </summary>
        public bool Write_Local_Sensor_Sensibility(String Source, Int32 Port, Int32 Device_Num,
            UInt32 Local_Sensor_Sensibility)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Local_Sensor_Sensibility_Yaz, Global.Sayisal_Veri((UInt64)Local_Sensor_Sensibility, 2), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Same two-byte decoding as the local sensor value, but on
        /// Cmd_Door_Sensor_Sensibility_Oku.
        /// </summary>
        public bool Read_Door_Sensor_Sensibility(String Source, Int32 Port, Int32 Device_Num,
            ref UInt32 Door_Sensor_Sensibility)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Door_Sensor_Sensibility_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Door_Sensor_Sensibility = (uint)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 2);
                            return true;
                        }
            }
            Door_Sensor_Sensibility = 0;
            return false;
        }

        /// <summary>
        /// Writes the two-byte field read by Read_Door_Sensor_Sensibility.
        /// </summary>
        public bool Write_Door_Sensor_Sensibility(String Source, Int32 Port, Int32 Device_Num,
            UInt32 Door_Sensor_Sensibility)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Door_Sensor_Sensibility_Yaz, Global.Sayisal_Veri((UInt64)Door_Sensor_Sensibility, 2), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// The mode is the raw first reply byte cast to WorkMode. Failure reports WorkMode.Offline,
        /// which looks the same as a real Offline reading unless the return value is checked.
        /// </summary>
        public bool Read_Work_Mode(String Source, Int32 Port, Int32 Device_Num, ref WorkMode Work_Mode)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Calisma_Modu_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Work_Mode = (WorkMode)Response.AResponse(this.UniqueId)[0];
                            return true;
                        }
            }
            Work_Mode = WorkMode.Offline;
            return false;
        }

        /// <summary>
        /// The enum is narrowed to Int16 and sent as one byte, matching the one-byte read.
        /// </summary>
        public bool Write_Work_Mode(String Source, Int32 Port, Int32 Device_Num, WorkMode Work_Mode)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Calisma_Modu_Yaz, Global.Sayisal_Veri((Int16)Work_Mode, 1), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Card numbers at or above BOS_KART_NO are reported as 0, with a true result. For example,
        /// writing 0 stores BOS_KART_NO, and reading it back returns 0.
        /// </summary>
        public bool Read_Presentation_Card(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Card_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tanitim_Karti_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Card_Num = Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8);
                            if (Card_Num >= Const.BOS_KART_NO)
                                Card_Num = 0;
                            return true;
                        }
            }
            Card_Num = 0;
            return false;
        }


        /// <summary>
        /// A card number of 0, or one above BOS_KART_NO, is replaced with BOS_KART_NO before the
        /// eight-byte send; this is how a caller clears the presentation card.
        /// </summary>
        public bool Write_Presentation_Card(String Source, Int32 Port, Int32 Device_Num, UInt64 Card_Num)
        {
            if (isBusy(this.UniqueId))
                return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (Card_Num < 1 || Card_Num > Const.BOS_KART_NO)
                Card_Num = Const.BOS_KART_NO;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tanitim_Karti_Yaz, Global.Sayisal_Veri(Card_Num, 8), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Same decoding and sentinel handling as Read_Presentation_Card, using the deleting-card
        /// command.
        /// </summary>
        public bool Read_Deleting_Card(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Card_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Silme_Karti_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Card_Num = Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8);
                            if (Card_Num >= Const.BOS_KART_NO)
                                Card_Num = 0;
                            return true;
                        }
            }
            Card_Num = 0;
            return false;
        }


        /// <summary>
        /// Clears the deleting card when given 0 or an out-of-range number, by sending BOS_KART_NO.
        /// </summary>
        public bool Write_Deleting_Card(String Source, Int32 Port, Int32 Device_Num, UInt64 Card_Num)
        {
            if (isBusy(this.UniqueId))
                return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;
            if (Card_Num < 1 || Card_Num > Const.BOS_KART_NO)
                Card_Num = Const.BOS_KART_NO;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Silme_Karti_Yaz, Global.Sayisal_Veri(Card_Num, 8), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Device_Lib.Get_Password turns the old and new passwords into two 64-bit halves, which
        /// are sent low half first as sixteen bytes. The request goes out under the current
        /// connection settings. Only after Cmd_Tamam does this handle switch to New_Password, so a
        /// rejected change leaves the connection on the old password.
        /// </summary>
        public bool Change_Password(String Source, Int32 Port, Int32 Device_Num, String Password, String New_Password)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            Byte[] Data = new Byte[0];
            UInt64 Low64, High64;

            Device_Lib.Get_Password(Password, New_Password, out Low64, out High64);
            Global.AddBytes(ref Data, Global.Sayisal_Veri(Low64, 8));
            Global.AddBytes(ref Data, Global.Sayisal_Veri(High64, 8));

            if ((Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Change_Password, Data, Const.CONNECTION_TIMEOUT, true)) &&
                (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam))
            {
                // Setting the property rather than FOptions also calls Set_Communication, so the
                // next command uses the new password.
                this.Password = New_Password;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The eight-byte reply word is handed to Log_Event_Options.Decode. The caller's object is
        /// filled in place and left as it was on failure.
        /// </summary>
        public bool Read_Log_Event_Options(String Source, Int32 Port, Int32 Device_Num,
            LogLib.LogEventOptions Log_Event_Options)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Log_Event_Options_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Log_Event_Options.Decode(Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8));
                            return true;
                        }
            }
            return false;
        }

        /// <summary>
        /// Encode's result is sent as eight bytes, the width Read_Log_Event_Options decodes.
        /// </summary>
        public bool Write_Log_Event_Options(String Source, Int32 Port, Int32 Device_Num,
            LogLib.LogEventOptions Log_Event_Options)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Log_Event_Options_Yaz, Global.Sayisal_Veri(Log_Event_Options.Encode(), 8), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Key is both the request payload and the output buffer. It is sent to the terminal, and
        /// when the reply is longer than five bytes, bytes 0-5 are copied back into it. Key must
        /// therefore hold at least six elements.
        /// </summary>
        public bool Read_Default_Key(String Source, Int32 Port, Int32 Device_Num, ref Byte[] Key)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Default_Key_Oku, Key,
                    Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 5)
                        {
                            for (int i = 0; i < 6; i++)
                                Key[i] = Response.AResponse(this.UniqueId)[i];
                            return true;
                        }
            }
            return false;
        }

        /// <summary>
        /// Sends Key exactly as given; no length check is made here.
        /// </summary>
        public bool Write_Default_Key(String Source, Int32 Port, Int32 Device_Num, Byte[] Key)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Default_Key_Yaz, Key, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Reads the option word with its own command, separately from the copy in the capacity
        /// reply. Global.FromBytes takes four bytes from offset 0, and the length check guards
        /// replies shorter than that. The bit layout matches the one in __Read_Device_Capacity.
        /// </summary>
        public bool Read_Device_Options(String Source, Int32 Port, Int32 Device_Num, DeviceOptions Options)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Options_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Byte[] Buf = Global.FromBytes(Response.AResponse(this.UniqueId), 0, 4);
                            if (Buf.Length == 4)
                            {
                                UInt64 Options_Value = Global.Veri_Sayisal(Buf, 0, 4);
                                Options.Daylight_Saving_Time = ((Options_Value >> 1) & 1) != 0;
                                Options.TimeSync_Mode = ((Options_Value >> 2) & 1) != 0;
                                Options.Web_Request = ((Options_Value >> 5) & 1) != 0;
                                Decode_DateTime((Options_Value >> 6) & 0x7FF, 1, out Options.Restart_Time);
                                Options.Access_Control = ((Options_Value >> 17) & 1) != 0;
                                Options.Crypto_Web_Request = ((Options_Value >> 18) & 1) != 0;
                                Options.Crypto_Comm = ((Options_Value >> 19) & 1) != 0;
                                Options.Card_Data_Read_Enable = ((Options_Value >> 20) & 1) != 0;
                                Options.Language = (DeviceLanguage)((Options_Value >> 21) & 0x1F);
                                return true;
                            }
                        }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the whole option word from Options, so any field left at its default is written
        /// as cleared; this is why Write_Language and Write_Crypto_Comm read the current options
        /// first. Example: Crypto_Comm true, language langEN and everything else false gives (1
        /// &lt;&lt; 19) | (1 &lt;&lt; 21) = 0x280000, sent as four bytes.
        /// </summary>
        public bool Write_Device_Options(String Source, Int32 Port, Int32 Device_Num, DeviceOptions Options)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            UInt64 Options_Value;
            UInt32 Restart_Time;
            // The restart time is encoded with both time flags set, then masked to eleven bits
            // before being shifted into bits 6-16.
            Encode_DateTime(out Restart_Time, true, true, Options.Restart_Time);
            Options_Value = (Convert.ToUInt32(Options.Daylight_Saving_Time) << 1) |
                            (Convert.ToUInt32(Options.TimeSync_Mode) << 2) |
                            (Convert.ToUInt32(Options.Web_Request) << 5) |
                            ((Restart_Time & 0x7FF) << 6) |
                            (Convert.ToUInt32(Options.Access_Control) << 17) |
                            (Convert.ToUInt32(Options.Crypto_Web_Request) << 18) |
                            (Convert.ToUInt32(Options.Crypto_Comm) << 19) |
                            (Convert.ToUInt32(Options.Card_Data_Read_Enable) << 20) |
                            (Convert.ToUInt32(Options.Language) << 21);

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Options_Yaz, Global.Sayisal_Veri(Options_Value, 4), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Reads the full option word. On failure the ref value becomes langTR, the same default
        /// Clear uses.
        /// </summary>
        public bool Read_Language(String Source, Int32 Port, Int32 Device_Num, ref DeviceLanguage Language)
        {
            DeviceOptions Options = new DeviceOptions();
            bool Success = Read_Device_Options(Source, Port, Device_Num, Options);
            if (Success)
                Language = Options.Language;
            else
                Language = DeviceLanguage.langTR;
            return Success;
        }

        /// <summary>
        /// Read-modify-write: the current word is fetched so that only the language bits change. If
        /// the read fails, nothing is written.
        /// </summary>
        public bool Write_Language(String Source, Int32 Port, Int32 Device_Num, DeviceLanguage Language)
        {
            DeviceOptions Options = new DeviceOptions();
            bool Success = Read_Device_Options(Source, Port, Device_Num, Options);
            if (Success)
            {
                Options.Language = Language;
                Success = Write_Device_Options(Source, Port, Device_Num, Options);
            }
            return Success;
        }

        /// <summary>
        /// Reports the Crypto_Comm bit of the option word, or false on failure.
        /// </summary>
        public bool Read_Crypto_Comm(String Source, Int32 Port, Int32 Device_Num, ref Boolean Enabled)
        {
            DeviceOptions Options = new DeviceOptions();
            bool Success = Read_Device_Options(Source, Port, Device_Num, Options);
            if (Success)
                Enabled = Options.Crypto_Comm;
            else
                Enabled = false;
            return Success;
        }

        /// <summary>
        /// This handle's own crypto flag is not changed here. It picks up the terminal's new
        /// setting at the next capacity read, provided the reply reaches offset 72.
        /// </summary>
        public bool Write_Crypto_Comm(String Source, Int32 Port, Int32 Device_Num, Boolean Enabled)
        {
            DeviceOptions Options = new DeviceOptions();
            bool Success = Read_Device_Options(Source, Port, Device_Num, Options);
            if (Success)
            {
                Options.Crypto_Comm = Enabled;
                Success = Write_Device_Options(Source, Port, Device_Num, Options);
            }
            return Success;
        }


        /// <summary>
        /// Every output is set to a default first, so all outputs are defined on every return path.
        /// The eight-byte reply word packs App_Id in bits 40-63, Data_File_No in 32-39,
        /// Data_Sector_No in 24-31, Credit_File_No in 16-23, Credit_Sector_No in 8-15, the DESFire
        /// read type in bit 7 and the encrypted flag in bit 6.
        /// </summary>
        public bool Read_Mifare_Card_Settings(String Source, Int32 Port, Int32 Device_Num, out UInt32 App_Id,
            out Byte Data_File_No, out Byte Data_Sector_No, out Byte Credit_File_No, out Byte Credit_Sector_No,
            out DESFireRandomIdCardReadType DESFire_RandomId_Card_Read_Type, out Boolean Encrypted_Card)
        {
            App_Id = 0;
            Data_File_No = 0;
            Data_Sector_No = 0;
            Credit_File_No = 0;
            Credit_Sector_No = 0;
            DESFire_RandomId_Card_Read_Type = DESFireRandomIdCardReadType.Auto;
            Encrypted_Card = false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Mifare_Card_Info_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Byte[] Buf = Global.FromBytes(Response.AResponse(this.UniqueId), 0, 8);
                            if (Buf.Length == 8)
                            {
                                UInt64 Value = Global.Veri_Sayisal(Buf, 0, 8);
                                App_Id = (UInt32)((Value >> 40) & 0xFFFFFF);
                                Data_File_No = (Byte)((Value >> 32) & 0xFF);
                                Data_Sector_No = (Byte)((Value >> 24) & 0xFF);
                                Credit_File_No = (Byte)((Value >> 16) & 0xFF);
                                Credit_Sector_No = (Byte)((Value >> 8) & 0xFF);
                                DESFire_RandomId_Card_Read_Type = (DESFireRandomIdCardReadType)((Value >> 7) & 1);
                                Encrypted_Card = Convert.ToBoolean((Byte)((Value >> 6) & 1));
                                return true;
                            }
                        }
            }
            return false;
        }

        /// <summary>
        /// Firmware 1030 and later gets a four-byte PACK_VERSION_1000 header and every field. Older
        /// firmware gets only App_Id, data file and data sector, in the same bit positions.
        /// Example: App_Id 1 and Data_File_No 2 give 0x10200000000. Because App_Id is shifted by
        /// 40, only its low 24 bits fit in the 64-bit word.
        /// </summary>
        public bool Write_Mifare_Card_Settings(String Source, Int32 Port, Int32 Device_Num, UInt32 App_Id,
            Byte Data_File_No, Byte Data_Sector_No, Byte Credit_File_No, Byte Credit_Sector_No,
            DESFireRandomIdCardReadType DESFire_RandomId_Card_Read_Type, Boolean Encrypted_Card)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                UInt64 Value;
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_1030)
                {
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1000, 4));
                    Value = ((UInt64)App_Id << 40) | ((UInt64)Data_File_No << 32) | ((UInt64)Data_Sector_No << 24) |
                            ((UInt64)Credit_File_No << 16) | ((UInt64)Credit_Sector_No << 8) |
                            ((UInt64)DESFire_RandomId_Card_Read_Type << 7) | (Convert.ToUInt64(Encrypted_Card) << 6);
                }
                else
                {
                    Value = ((UInt64)App_Id << 40) | ((UInt64)Data_File_No << 32) | ((UInt64)Data_Sector_No << 24);
                }
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Value, 8));

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Mifare_Card_Info_Yaz, Buf, Const.CONNECTION_TIMEOUT, true))
                    return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
            }
            return false;
        }


        /// <summary>
        /// Relay_Num is 1-based from the caller and converted to 0-based, while 0 stays 0, so 0 and
        /// 1 both address the first relay. Firmware 910+ receives the relay and LED millisecond
        /// arguments as four bytes each. Older firmware receives one two-byte value of whole
        /// seconds, so 2500 becomes 2. The send uses a timeout of 10, its result is not checked,
        /// and true follows once Send_Bytes has been called.
        /// </summary>
        public bool Trigger_Relay(String Source, Int32 Port, Int32 Device_Num, Byte Relay_Num, Boolean Trigger,
            UInt32 Relay_Milliseconds, UInt32 Led_Ok_Milliseconds)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Relay_Num > 0)
                    Relay_Num--;
                Global.AddByte(ref Buf, Relay_Num);
                Global.AddByte(ref Buf, Convert.ToByte(Trigger));
                if (Device_Rec.Device_Version >= VERSION_910)
                {
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Relay_Milliseconds, 4));
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Led_Ok_Milliseconds, 4));
                }
                else
                {
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Relay_Milliseconds / 1000, 2));
                }
                Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Role_Ac_Kapa, Buf, 10, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls Device_Lib.Trigger_Relay with the low half that Get_Password derives from the
        /// stored password and an empty new password. It addresses no Device_Num and skips both the
        /// busy check and the capacity read.
        /// </summary>
        public bool Trigger_Relay(String Source, Int32 Port, Byte Relay_Num, UInt32 Duration_Milliseconds)
        {
            UInt64 Low64, High64;
            Device_Lib.Get_Password(FOptions.Password, "", out Low64, out High64);
            return Device_Lib.Trigger_Relay(Low64, Source, Port, Relay_Num, Duration_Milliseconds);
        }

        /// <summary>
        /// Sends a command with no payload and reports only whether the terminal answered
        /// Cmd_Tamam; the three methods below have the same shape.
        /// </summary>
        public bool Trigger_All_Relays(String Source, Int32 Port, Int32 Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tum_Roleleri_Ac, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Counterpart of Trigger_All_Relays, also with no payload.
        /// </summary>
        public bool Stop_All_Relays(String Source, Int32 Port, Int32 Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tum_Roleleri_Kapat, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Starts the alarm signal with Cmd_Alarm_Sinyal_Calistir; Stop_Alarm_Signal sends
        /// Cmd_Alarm_Sinyal_Durdur.
        /// </summary>
        public bool Trigger_Alarm_Signal(String Source, Int32 Port, Int32 Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Alarm_Sinyal_Calistir, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        public bool Stop_Alarm_Signal(String Source, Int32 Port, Int32 Device_Num)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Alarm_Sinyal_Durdur, null, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Decodes the reply from offset 0 with Global.Veri_Tarihsel. On failure the ref value
        /// becomes DateTime.Now, so the return value is the only reliable success signal.
        /// </summary>
        public bool Read_Date(String Source, Int32 Port, Int32 Device_Num, ref DateTime Date)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tarih_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Date = Global.Veri_Tarihsel(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            Date = DateTime.Now;
            return false;
        }

        /// <summary>
        /// Date and time of day use separate commands here. Global.Tarihsel_Veri encodes Date for
        /// Cmd_Tarih_Yaz, and Write_Time sends the clock part.
        /// </summary>
        public bool Write_Date(String Source, Int32 Port, Int32 Device_Num, DateTime Date)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tarih_Yaz, Global.Tarihsel_Veri(Date), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }

        /// <summary>
        /// Decodes with Global.Veri_Saatsel and, like Read_Date, substitutes DateTime.Now on
        /// failure.
        /// </summary>
        public bool Read_Time(String Source, Int32 Port, Int32 Device_Num, ref DateTime Time)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Saat_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Time = Global.Veri_Saatsel(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            Time = DateTime.Now;
            return false;
        }

        /// <summary>
        /// Encodes the value with Global.Saatsel_Veri and sends it with Cmd_Saat_Yaz.
        /// </summary>
        public bool Write_Time(String Source, Int32 Port, Int32 Device_Num, DateTime Time)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Saat_Yaz, Global.Saatsel_Veri(Time), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Holds the decoded fields of the option word and is COM-visible through its own dual
        /// interface. The option methods fill or read it, and so does the capacity read.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [Guid("136F73AC-A92D-45FB-8857-EE0045064AFA")]
        public class DeviceOptions
        {
            public Boolean Daylight_Saving_Time;
            public Boolean TimeSync_Mode;
            public Boolean Web_Request;
            public DateTime Restart_Time;
            public Boolean Access_Control;
            public Boolean Crypto_Web_Request;
            public Boolean Crypto_Comm;
            public Boolean Card_Data_Read_Enable;
            public DeviceLanguage Language;

            /// <summary>
            /// Starts from the cleared state, so an object passed straight to Write_Device_Options
            /// writes every flag off, restart time 0 and langTR.
            /// </summary>
            public DeviceOptions()
            {
                Clear();
            }

            /// <summary>
            /// Resets every field to what an all-zero option word decodes to, including
            /// Restart_Time decoded from time value 0 with type code 1.
            /// </summary>
            public void Clear()
            {
                Daylight_Saving_Time = false;
                TimeSync_Mode = false;
                Web_Request = false;
                Decode_DateTime(0, 1, out Restart_Time);
                Access_Control = false;
                Crypto_Web_Request = false;
                Crypto_Comm = false;
                Card_Data_Read_Enable = false;
                Language = DeviceLanguage.langTR;
            }
        }


        /// <summary>
        /// Result of one capacity exchange: raw fields from the reply, the decoded option word, and
        /// two totals computed afterwards. Version-dependent methods take their record sizes and
        /// feature flags from it.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [Guid("01255C8C-7B0A-4412-A436-01E584C61E57")]
        public class ReadDeviceIdRec
        {
            public UInt32 Device_Model;
            public UInt32 Device_Id;
            public UInt32 Device_Version;
            public UInt32 Adding_User_Count;
            public UInt32 User_Size;
            public UInt32 SizeOf_TUser;
            public UInt32 Log_Size;
            /// <summary>
            /// Set to MAX_READER_CAPACITY when the reply is too short. On 900+ it limits door
            /// numbers and the reader table size.
            /// </summary>
            public UInt32 Reader_Count;
            public SystemProperties System_Properties;
            public ulong Memory_Size;
            public uint SizeOf_TReader;
            public uint SizeOf_TUserReader;
            public uint UserReader_Size; // TUserReader
            /// <summary>
            /// Computed, not received: UserReader_Size × Reader_Count.
            /// </summary>
            public uint UserReaders_Size;
            public uint Group_Access_Zones_Count;
            public uint Group_Access_Zone_Size;
            public uint Group_Access_Zones_Size;
            public uint TimeCode_Item_Size;
            /// <summary>
            /// Computed, not received: TimeCode_Item_Size × ZAMAN_KODU_PARCA_SAYISI.
            /// </summary>
            public uint TimeCode_Record_Size;
            public DeviceOptions Device_Options = new DeviceOptions();
        };


        public bool Write_LCD(String Source, Int32 Port, Int32 Device_Num, Int32 X, Int32 Y, String Msg, Boolean Clear, Byte MsgSecondsTime)
        {
            return false;
        }


        /// <summary>
        /// Decodes the whole reply with the platform default encoding and trims surrounding
        /// whitespace, so the text depends on that encoding on the machine running the code.
        /// </summary>
        public bool Read_Device_Name(String Source, Int32 Port, Int32 Device_Num, ref String Device_Name)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Adi_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Device_Name = System.Text.Encoding.Default.GetString(Response.AResponse(this.UniqueId)).Trim();
                            return true;
                        }
            }
            Device_Name = "";
            return false;
        }


        /// <summary>
        /// Passes the name through Global.Sola_Yasla with width 30 and a space fill, then encodes
        /// it with the same default encoding the reader uses. The read side trims the surrounding
        /// spaces.
        /// </summary>
        public bool Write_Device_Name(String Source, Int32 Port, Int32 Device_Num, String Device_Name)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            Device_Name = Global.Sola_Yasla(Device_Name, 30, ' ');
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Adi_Yaz, System.Text.Encoding.Default.GetBytes(Device_Name), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Same text decoding as Read_Device_Name, using the type command.
        /// </summary>
        public bool Read_Device_Type(String Source, Int32 Port, Int32 Device_Num, ref String Device_Type)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Tipi_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Device_Type = System.Text.Encoding.Default.GetString(Response.AResponse(this.UniqueId)).Trim();
                            return true;
                        }
            }
            Device_Type = "";
            return false;
        }


        /// <summary>
        /// Returns the firmware version as text, separate from the numeric Device_Version in the
        /// capacity reply.
        /// </summary>
        public bool Read_Device_Version(String Source, Int32 Port, Int32 Device_Num, ref String Version)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Version_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Version = System.Text.Encoding.Default.GetString(Response.AResponse(this.UniqueId)).Trim();
                            return true;
                        }
            }
            Version = "";
            return false;
        }


        /// <summary>
        /// Same text decoding, using the serial-number command.
        /// </summary>
        public bool Read_Device_Serial_Number(String Source, Int32 Port, Int32 Device_Num, ref String Serial_Number)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Seri_No_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Serial_Number = System.Text.Encoding.Default.GetString(Response.AResponse(this.UniqueId)).Trim();
                            return true;
                        }
            }
            Serial_Number = "";
            return false;
        }


        /// <summary>
        /// Sends the requested Device_Id as a four-byte payload. When the terminal answers,
        /// ExtractDeviceInfo fills Info from the reply stored under UniqueId. Source and Device_Num
        /// are copied in directly, and Port_Num only when COM_Port_mu reports false for Source.
        /// </summary>
        public bool Read_Device_Info(String Source, Int32 Port, Int32 Device_Num, UInt32 Device_Id, FindDeviceInfo Info)
        {
            bool Success = false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Terminal_Bilgisi_Oku, Global.Sayisal_Veri((UInt64)Device_Id, 4), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            if (Info == null)
                                Info = new FindDeviceInfo();
                            Info.Source = Source;
                            Info.Device_Num = Device_Num;
                            if (!Device_Lib.COM_Port_mu(Source))
                                Info.Port_Num = Port;
                            Success = (new ExtractDeviceInfo()).Extract_Device_Info(this.UniqueId, Info);
                        }
            }
            return Success;
        }


        /// <summary>
        /// Decodes bytes 0-1 with BitConverter.ToUInt16, which uses the host's byte order rather
        /// than Global.Veri_Sayisal. Count is zeroed before the busy check, so it is 0 on every
        /// failure path.
        /// </summary>
        public bool Read_Time_Code_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Count)
        {
            Count = 0;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Kodlari_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Count = BitConverter.ToUInt16(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }

        /// <summary>
        /// Reads one time code by Index into the caller's Time_Code, whose Hour_Zone_Count decides
        /// how many items are decoded.
        /// </summary>
        public bool Read_Time_Code(String Source, Int32 Port, Int32 Device_Num, UInt32 Index, AccessLib.TimeCode Time_Code)
        {
            bool Success = false;
            UInt32 Record_Size;
            int TimeCode_Item_Size;
            Byte[] Addingbuf = new Byte[0];
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();

            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                // Record and item sizes depend on firmware. 991+ takes them from the capacity
                // reply, 800-990 uses fixed constants, and older firmware uses 20-byte records of
                // 4-byte items, which is five items.
                if (Device_Rec.Device_Version >= VERSION_800)
                {
                    if (Device_Rec.Device_Version >= VERSION_991)
                    {
                        Record_Size = Device_Rec.TimeCode_Record_Size;
                        TimeCode_Item_Size = (int)Device_Rec.TimeCode_Item_Size;
                    }
                    else
                    {
                        Record_Size = Const.ZAMAN_KODU_KAYIT_UZUNLUGU;
                        TimeCode_Item_Size = Const.ZAMAN_KODU_PARCA_UZUNLUGU;
                    }
                }
                else
                {
                    Record_Size = 20;
                    TimeCode_Item_Size = 4;
                }

                // From 991 the request carries a four-byte PACK_VERSION_1002 header before the
                // two-byte index, the same header Send_Time_Codes puts on each packet.
                if (Device_Rec.Device_Version >= VERSION_991)
                {
                    Global.AddBytes(ref Addingbuf, Global.Sayisal_Veri(Const.PACK_VERSION_1002, 4));
                }

                Global.AddBytes(ref Addingbuf, Global.Sayisal_Veri(Index, 2));

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Kodu_Yukle, Addingbuf, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Success = true;
                        }
                try
                {
                    // Items are decoded only when the reply length equals the expected record size
                    // exactly; with any other length the send result is returned and Time_Code is
                    // left unchanged. Item i starts at i × item size, so item 2 of 7-byte items is
                    // bytes 14-20. The catch turns index or range errors into a false result.
                    if (Success && (Response.Size(this.UniqueId) == Record_Size))
                    {
                        Byte[] B = new Byte[TimeCode_Item_Size];
                        for (Byte i = 0; i <= (Time_Code.Hour_Zone_Count() - 1); i++)
                        {
                            Global.CopyBytes(B, Response.AResponse(this.UniqueId), i * TimeCode_Item_Size, TimeCode_Item_Size);
                            Time_Code[i].Hour1 = B[0];
                            Time_Code[i].Min1 = B[1];
                            Time_Code[i].Hour2 = B[2];
                            Time_Code[i].Min2 = B[3];
                            // Byte 4 exists only from firmware 800, where items are longer than
                            // four bytes; older items leave AccessLimit at 0.
                            if (Device_Rec.Device_Version >= VERSION_800)
                                Time_Code[i].AccessLimit = B[4];
                            else
                                Time_Code[i].AccessLimit = 0;

                            // Bytes 5-6 hold the relay mask only on 991+ terminals that report
                            // TimePeriodRelays. Otherwise the relays are decoded from 0, which
                            // clears earlier values.
                            if ((Device_Rec.Device_Version >= VERSION_991) &&
                                ((Device_Rec.System_Properties & SystemProperties.TimePeriodRelays) > 0))
                                Time_Code[i].Relays.Decode((UInt32)Global.Veri_Sayisal(B, 5, 2));
                            else
                                Time_Code[i].Relays.Decode(0);
                        }
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Same decoding as Read_Time_Code_Count, except that Count is zeroed only after the
        /// capacity read succeeds. A busy handle or failed capacity read therefore leaves the
        /// caller's value as it was.
        /// </summary>
        public bool Read_Holidays_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tatil_Gunleri_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Count = BitConverter.ToUInt16(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Holiday is cleared once the capacity read succeeds, so a failed request returns an empty
        /// Holiday rather than its previous contents.
        /// </summary>
        public bool Read_Holiday(String Source, Int32 Port, Int32 Device_Num, UInt32 Index, AccessLib.Holiday Holiday)
        {
            bool Success = false;

            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Holiday.Clear();
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tatil_Gunu_Yukle, Global.Sayisal_Veri(Index, 2), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Success = true;
                        }
                try
                {
                    // The reply must be exactly TATIL_GUNU_KAYIT_UZUNLUGU bytes: a two-byte time
                    // code, then a year bitmap of ACCESS_YILI_UZUNLUGU bytes starting at offset 2.
                    if (Success && (Response.Size(this.UniqueId) == Const.TATIL_GUNU_KAYIT_UZUNLUGU))
                    {
                        Byte[] Buf = Response.AResponse(this.UniqueId);
                        Holiday.TimeCode = (Int16)Global.Veri_Sayisal(Buf, 0, 2);
                        Byte[] B = Global.GetBytes(Buf, 2, Const.ACCESS_YILI_UZUNLUGU);
                        // The bitmap is read as four bytes per month, high bit first: bit k of
                        // byte g in month index m is day g × 8 + (8 - k) of month m + 1. For
                        // example, month index 2, byte 1, bit 5 gives March 11, and bit 7 of byte
                        // 0 is the 1st. Each set bit adds one HolidayItem.
                        for (Byte m = 0; m <= (12 - 1); m++)
                            for (Byte g = 0; g <= (4 - 1); g++)
                                for (int k = 7; k >= 0; k--)
                                    if (Global.Bit_Al1(B[m * 4 + g], (Byte)k))
                                    {
                                        AccessLib.HolidayItem Holiday_Item = Holiday.Add();
                                        Holiday_Item.Month = (Byte)(m + 1);
                                        Holiday_Item.Day = (Byte)((g * 8) + (8 - k));
                                    }
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Door zone count, decoded from bytes 0-1 in host byte order like the other counts.
        /// </summary>
        public bool Read_Door_Zone_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kapi_Bolgeleri_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Count = BitConverter.ToUInt16(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Door_Zone is cleared on entry, before the busy check, so it is empty on every failure
        /// path.
        /// </summary>
        public bool Read_Door_Zone(String Source, Int32 Port, Int32 Device_Num, UInt32 Index, AccessLib.DoorZone Door_Zone)
        {
            bool Success = false;
            Door_Zone.Clear();

            if (!isBusy(this.UniqueId))
            {
                {
                    if (!__Read_Device_Capacity(Source, Port, Device_Num))
                        return false;

                    if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kapi_Bolgesi_Yukle, Global.Sayisal_Veri(Index, 2), Const.CONNECTION_TIMEOUT, true))
                        if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                            if (Response.Size(this.UniqueId) > 0)
                                Success = true;
                    try
                    {
                        if (Success)
                        {
                            Byte[] Buf = Response.AResponse(this.UniqueId);

                            // Pre-creating MAX_READER_CAPACITY entries lets each record be stored
                            // at its door number minus one. Doors missing from the reply stay as
                            // default entries instead of shifting the list.
                            for (int i = 0; i <= (Const.MAX_READER_CAPACITY - 1); i++)
                            {
                                Door_Zone.Add();
                            }
                            // The reply is consumed in fixed KAPI_BOLGESI_KAYIT_UZUNLUGU chunks,
                            // each removed from the front of Buf. A shorter leftover ends the loop
                            // and is ignored.
                            while (Buf.Length >= Const.KAPI_BOLGESI_KAYIT_UZUNLUGU)
                            {
                                Byte[] S = Global.From(Buf, Const.KAPI_BOLGESI_KAYIT_UZUNLUGU);
                                Global.DeleteBytes(ref Buf, 0, Const.KAPI_BOLGESI_KAYIT_UZUNLUGU);

                                // Byte 0 is the 1-based door number, and records with 0 or a
                                // number above MAX_READER_CAPACITY are skipped. Anti-passback
                                // comes from bytes 1-2, time limitation from 3-4 and credit usage
                                // from byte 5. Door 3, for example, fills entry 2.
                                Byte kno = (byte)Global.Veri_Sayisal(S, 0, 1);
                                if ((kno > 0) && (kno <= Const.MAX_READER_CAPACITY))
                                {
                                    kno--;
                                    Door_Zone[kno].Door_Num = (byte)(kno + 1);
                                    Door_Zone[kno].Anti_Passback = (AccessLib.AntiPassbackUsage)Global.Veri_Sayisal(S, 1, 2);
                                    Door_Zone[kno].Time_Limitation = (UInt16)Global.Veri_Sayisal(S, 3, 2);
                                    Door_Zone[kno].Credit_Usage = Convert.ToBoolean((Byte)Global.Veri_Sayisal(S, 5, 1));
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Success = false;
                    }
                }
            }
            return Success;
        }


        /// <summary>
        /// Time zone count, using the same two-byte host-order decoding.
        /// </summary>
        public bool Read_Time_Zone_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Bolgeleri_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Count = BitConverter.ToUInt16(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// A time zone record is sixteen two-byte fields: eight day time codes (Monday to Sunday,
        /// then holiday) at offsets 0-14, followed by the eight matching door zones at 16-30. This
        /// is the order Send_Time_Zones writes. Fields are set only when the reply length equals
        /// ZAMAN_BOLGESI_KAYIT_UZUNLUGU.
        /// </summary>
        public bool Read_Time_Zone(String Source, Int32 Port, Int32 Device_Num, UInt32 Index, AccessLib.TimeZone Time_Zone)
        {
            bool Success = false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Bolgesi_Yukle, Global.Sayisal_Veri(Index, 2), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Success = true;
                        }
                try
                {
                    if (Success && (Response.Size(this.UniqueId) == Const.ZAMAN_BOLGESI_KAYIT_UZUNLUGU))
                    {
                        Byte[] Buf = Response.AResponse(this.UniqueId);
                        Time_Zone.Monday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 0, 2);
                        Time_Zone.Tuesday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 2, 2);
                        Time_Zone.Wednesday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 4, 2);
                        Time_Zone.Thursday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 6, 2);
                        Time_Zone.Friday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 8, 2);
                        Time_Zone.Saturday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 10, 2);
                        Time_Zone.Sunday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 12, 2);
                        Time_Zone.Holiday_TimeCode = (Int16)Global.Veri_Sayisal(Buf, 14, 2);
                        Time_Zone.Monday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 16, 2);
                        Time_Zone.Tuesday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 18, 2);
                        Time_Zone.Wednesday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 20, 2);
                        Time_Zone.Thursday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 22, 2);
                        Time_Zone.Friday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 24, 2);
                        Time_Zone.Saturday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 26, 2);
                        Time_Zone.Sunday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 28, 2);
                        Time_Zone.Holiday_DoorZone = (Int16)Global.Veri_Sayisal(Buf, 30, 2);
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Access group count, using the same two-byte host-order decoding.
        /// </summary>
        public bool Read_Access_Group_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt32 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Gruplari_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Count = BitConverter.ToUInt16(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// The busy check and capacity read are combined, so both a busy handle and a failed
        /// capacity read fall through to false. From 900 the record starts with a four-byte
        /// GroupCode and uses ACCESS_GRUBU_KAYIT_UZUNLUGU. Older firmware has no group code and
        /// uses the _V8 length.
        /// </summary>
        public bool Read_Access_Group(String Source, Int32 Port, Int32 Device_Num, UInt32 Index, AccessLib.AccessGroup Access_Group)
        {
            bool Success = false;
            uint Record_Size;
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();

            if (!isBusy(this.UniqueId) && __Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
            {
                if (Device_Rec.Device_Version >= VERSION_900)
                {
                    Record_Size = Const.ACCESS_GRUBU_KAYIT_UZUNLUGU;
                }
                else
                {
                    Record_Size = Const.ACCESS_GRUBU_KAYIT_UZUNLUGU_V8;
                }

                // The length check comes before the command check here, and Success becomes true
                // only when both match.
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Grubu_Yukle, Global.Sayisal_Veri(Index, 2), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Size(this.UniqueId) == Record_Size)
                        Success = (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam);
                try
                {
                    if (Success)
                    {
                        int p;
                        Byte[] Buf = Response.AResponse(this.UniqueId);
                        p = 0;
                        if (Device_Rec.Device_Version >= VERSION_900)
                        {
                            Access_Group.GroupCode = (int)Global.Veri_Sayisal(Buf, p, 4);
                            p += 4;
                        }
                        // After the optional group code come one byte of access method and one
                        // two-byte value per entry already in Access_Group.Time_Zones; that count
                        // decides how many are read. With 8 entries on 900+, the read covers 4 + 1
                        // + 16 = 21 bytes.
                        Access_Group.Access_Method = (AccessLib.AccessMethod)Global.Veri_Sayisal(Buf, p, 1);
                        p = p + 1;
                        for (int i = 0; i <= Access_Group.Time_Zones.Count() - 1; i++)
                        {
                            Access_Group.Time_Zones[i] = (Int16)Global.Veri_Sayisal(Buf, p, 2);
                            p = p + 2;
                        }
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Packs each time code's items into batches and sends them with Cmd_Zaman_Kodu_Ekle; a
        /// null collection counts as nothing to send. Each item is Hour1, Min1, Hour2 and Min2,
        /// then on 800+ the access limit, and on 991+ terminals with TimePeriodRelays a two-byte
        /// relay mask.
        /// </summary>
        private Boolean Send_Time_Codes(String Source, Int32 Port, Int32 Device_Num, AccessLib.TimeCodes Time_Codes, ReadDeviceIdRec Device_Rec)
        {
            UInt32 Message_Block_Size;
            Byte[] Item = null;
            Byte[] Addingbuf = new Byte[0];

            if (Time_Codes == null) return true;

            // Message_Block_Size counts time codes, not bytes: a packet goes out after every 80th
            // code on 800+ and every 19th on older firmware. For example, 200 codes on 800+ are
            // sent as 80, 80 and a final 40.
            if (Device_Rec.Device_Version >= VERSION_800)
                Message_Block_Size = 80;
            else
                Message_Block_Size = 19;

            // On 991+ each packet starts with a four-byte PACK_VERSION_1002 header, which is added
            // again after every send. The buffer is therefore never empty after a reset, and the
            // final send always goes out, possibly carrying only the header.
            if (Device_Rec.Device_Version >= VERSION_991)
            {
                Global.AddBytes(ref Addingbuf, Global.Sayisal_Veri(Const.PACK_VERSION_1002, 4));
            }

            for (int i = 0; i <= (Time_Codes.Count() - 1); i++)
            {
                for (Byte tc = 0; tc <= (Time_Codes[i].Hour_Zone_Count() - 1); tc++)
                {
                    Item = new Byte[0];
                    Global.AddByte(ref Item, Time_Codes[i][tc].Hour1);
                    Global.AddByte(ref Item, Time_Codes[i][tc].Min1);
                    Global.AddByte(ref Item, Time_Codes[i][tc].Hour2);
                    Global.AddByte(ref Item, Time_Codes[i][tc].Min2);
                    if (Device_Rec.Device_Version >= VERSION_800)
                    {
                        Global.AddByte(ref Item, Time_Codes[i][tc].AccessLimit);
                        if ((Device_Rec.Device_Version >= VERSION_991) &&
                            ((Device_Rec.System_Properties & SystemProperties.TimePeriodRelays) > 0))
                        {
                            Global.AddBytes(ref Item, Global.Sayisal_Veri(Time_Codes[i][tc].Relays.Encode(), 2));
                        }
                    }
                    Global.AddBytes(ref Addingbuf, Item);
                }
                if ((i + 1) % Message_Block_Size == 0)
                {
                    if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Kodu_Ekle, Addingbuf, Const.CONNECTION_TIMEOUT, true))
                        return false;
                    // The buffer is reset before the reply is checked. No send happens in between,
                    // so Response still holds this packet's reply.
                    Addingbuf = new Byte[0];
                    if (Device_Rec.Device_Version >= VERSION_991)
                    {
                        Global.AddBytes(ref Addingbuf, Global.Sayisal_Veri(Const.PACK_VERSION_1002, 4));
                    }
                    if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                        return false;
                }
            }

            if (Addingbuf.Length > 0)
            {
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Kodu_Ekle, Addingbuf, Const.CONNECTION_TIMEOUT, true))
                    return false;
                if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                    return false;
            }
            return true;
        }



        /// <summary>
        /// Each holiday becomes a two-byte time code plus a bitmap. The bitmap starts as an array
        /// of ACCESS_YILI_GUN_SAYISI '0' characters, one per day of the access year, gets a '1'
        /// (0x31) at each holiday's index, and is packed by Global.BinaryToBytes.
        /// </summary>
        private Boolean Send_Holidays(String Source, Int32 Port, Int32 Device_Num, AccessLib.HolidayGroups Holiday_Groups, ReadDeviceIdRec Device_Rec)
        {
            UInt32 Message_Block_Size;
            Byte[] Packet = new Byte[0];

            if (Holiday_Groups == null) return true;

            // Holiday groups per packet: 60 on 800+, 9 on older firmware.
            if (Device_Rec.Device_Version >= VERSION_800)
                Message_Block_Size = 60;
            else
                Message_Block_Size = 9;

            for (int i = 0; i <= (Holiday_Groups.Count() - 1); i++)
            {
                AccessLib.Holiday Holiday = Holiday_Groups[i];
                Byte[] Holiday_Plan_Bits = Global.NewBytes(Const.ACCESS_YILI_GUN_SAYISI, '0');
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Holiday.TimeCode, 2));
                for (int j = 0; j <= (Holiday.Count() - 1); j++)
                {
                    // Only months 1-12 and days 1-31 are accepted. The index is the month's start
                    // offset from Ay_Baslangiclari plus day - 1.
                    if (Holiday[j].Day > 0 && Holiday[j].Day <= 31 && Holiday[j].Month > 0 && Holiday[j].Month <= 12)
                    {
                        int P = (Const.Ay_Baslangiclari[Holiday[j].Month - 1] + (Holiday[j].Day - 1));
                        Holiday_Plan_Bits[P] = 0x31;
                    }
                }
                Global.AddBytes(ref Packet, Global.BinaryToBytes(Holiday_Plan_Bits));
                if ((i + 1) % Message_Block_Size == 0)
                {
                    if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tatil_Gunu_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                        return false;
                    Packet = new Byte[0];
                    if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                        return false;
                }
            }

            if (Packet.Length > 0)
            {
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Tatil_Gunu_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                    return false;
                if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                    return false;
            }
            return true;
        }



        /// <summary>
        /// Encodes each door zone as a one-byte count followed by five bytes per door: door number,
        /// anti-passback, two-byte time limitation and credit usage. Doors numbered above
        /// Max_Reader_Count are left out and not counted, so the count byte matches the entries
        /// that follow.
        /// </summary>
        private Boolean Send_Door_Zones(String Source, Int32 Port, Int32 Device_Num, AccessLib.DoorZones Door_Zones, ReadDeviceIdRec Device_SetInfo)
        {
            UInt32 Message_Block_Size, Max_Reader_Count;
            int Reader_Count;
            Byte[] Doors, Packet = new Byte[0];

            if (Door_Zones == null) return true;

            // Door zones per packet: 45 on 800+, 10 on older firmware.
            if (Device_SetInfo.Device_Version >= VERSION_800)
                Message_Block_Size = 45;
            else
                Message_Block_Size = 10;

            // From 900 the terminal's reported reader count is the limit for door numbers; older
            // firmware is fixed at 8.
            if (Device_SetInfo.Device_Version >= VERSION_900)
                Max_Reader_Count = Device_SetInfo.Reader_Count;
            else
                Max_Reader_Count = 8;

            for (int i = 0; i <= (Door_Zones.Count() - 1); i++)
            {
                Doors = new Byte[0];
                AccessLib.DoorZone Door_Zone = Door_Zones[i];
                Reader_Count = 0;
                for (int j = 0; j <= (Door_Zone.Count() - 1); j++)
                {
                    if (Door_Zone[j].Door_Num <= Max_Reader_Count)
                    {
                        Global.AddByte(ref Doors, Door_Zone[j].Door_Num);
                        Global.AddByte(ref Doors, Convert.ToByte(Door_Zone[j].Anti_Passback));
                        Global.AddBytes(ref Doors, Global.Sayisal_Veri(Door_Zone[j].Time_Limitation, 2));
                        Global.AddByte(ref Doors, Convert.ToByte(Door_Zone[j].Credit_Usage));
                        Reader_Count++;
                    }
                }
                Global.AddByte(ref Packet, (Byte)Reader_Count);
                Global.AddBytes(ref Packet, Doors);
                if ((i + 1) % Message_Block_Size == 0)
                {
                    if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kapi_Bolgesi_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                        return false;
                    Packet = new Byte[0];
                    if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                        return false;
                }
            }

            if (Packet.Length > 0)
            {
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kapi_Bolgesi_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                    return false;
                if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                    return false;
            }
            return true;
        }



        /// <summary>
        /// Writes sixteen two-byte fields per time zone, day time codes then day door zones, which
        /// is the layout Read_Time_Zone decodes. Each packet holds 90 zones on 800+ and 15 on older
        /// firmware.
        /// </summary>
        private Boolean Send_Time_Zones(String Source, Int32 Port, Int32 Device_Num, AccessLib.TimeZones Time_Zones, ReadDeviceIdRec Device_Rec)
        {
            uint Message_Block_Size;
            Byte[] Packet = new Byte[0];

            if (Time_Zones == null) return true;

            if (Device_Rec.Device_Version >= VERSION_800)
                Message_Block_Size = 90;
            else
                Message_Block_Size = 15;

            for (int i = 0; i <= (Time_Zones.Count() - 1); i++)
            {
                AccessLib.TimeZone Time_Zone = Time_Zones[i];
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Monday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Tuesday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Wednesday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Thursday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Friday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Saturday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Sunday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Holiday_TimeCode, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Monday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Tuesday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Wednesday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Thursday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Friday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Saturday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Sunday_DoorZone, 2));
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Time_Zone.Holiday_DoorZone, 2));
                if ((i + 1) % Message_Block_Size == 0)
                {
                    if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Bolgesi_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                        return false;
                    Packet = new Byte[0];
                    if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                        return false;
                }
            }

            if (Packet.Length > 0)
            {
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zaman_Bolgesi_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                    return false;
                if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Per group: a four-byte GroupCode on 900+, then a one-byte access method and two bytes
        /// for each time zone entry.
        /// </summary>
        private Boolean Send_Access_Groups(String Source, Int32 Port, Int32 Device_Num, AccessLib.AccessGroups Access_Groups, ReadDeviceIdRec Device_Rec)
        {

            int Message_Block_Size;
            Byte[] Packet = new Byte[0];

            if (Access_Groups == null) return true;

            // Groups per packet: 135 on 900+, where each record is four bytes longer, 235 on
            // 800-899, and 29 on older firmware.
            if (Device_Rec.Device_Version >= VERSION_900)
                Message_Block_Size = 135;
            else
                if (Device_Rec.Device_Version >= VERSION_800)
                    Message_Block_Size = 235;
                else
                    Message_Block_Size = 29;

            for (int i = 0; i <= (Access_Groups.Count() - 1); i++)
            {
                AccessLib.AccessGroup Access_Group = Access_Groups[i];
                if (Device_Rec.Device_Version >= VERSION_900)
                {
                    Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Access_Group.GroupCode, 4));
                }
                Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Access_Group.Access_Method, 1));
                for (int j = 0; j <= (Access_Group.Time_Zones.Count() - 1); j++)
                {
                    Global.AddBytes(ref Packet, Global.Sayisal_Veri((UInt64)Access_Group.Time_Zones[j], 2));
                }
                if ((i + 1) % Message_Block_Size == 0)
                {
                    if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Grubu_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                        return false;
                    Packet = new Byte[0];
                    if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                        return false;
                }
            }

            if (Packet.Length > 0)
            {
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Grubu_Ekle, Packet, Const.CONNECTION_TIMEOUT, true))
                    return false;
                if (Response.Cmd(this.UniqueId) != Command.Cmd_Tamam)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Replaces the whole access configuration. After one capacity read it erases everything,
        /// then sends time codes, holidays, door zones, time zones and access groups in that order,
        /// stopping at the first failure. A failure after the erase leaves the terminal holding
        /// only the sections sent so far. A null argument skips its section.
        /// </summary>
        public bool Write_Access_Groups
        (String Source, Int32 Port, Int32 Device_Num, AccessLib.TimeCodes Time_Codes,
        AccessLib.HolidayGroups Holiday_Groups, AccessLib.DoorZones Door_Zones,
        AccessLib.TimeZones Time_Zones, AccessLib.AccessGroups Access_Groups)
        {
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();

            if (isBusy(this.UniqueId))
                return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (!Erase_All_Access_Conf(Source, Port, Device_Num)) return false;
            if (!Send_Time_Codes(Source, Port, Device_Num, Time_Codes, Device_Rec)) return false;
            if (!Send_Holidays(Source, Port, Device_Num, Holiday_Groups, Device_Rec)) return false;
            if (!Send_Door_Zones(Source, Port, Device_Num, Door_Zones, Device_Rec)) return false;
            if (!Send_Time_Zones(Source, Port, Device_Num, Time_Zones, Device_Rec)) return false;
            if (!Send_Access_Groups(Source, Port, Device_Num, Access_Groups, Device_Rec)) return false;

            return true;
        }


        /// <summary>
        /// Sends Cmd_Access_Gruplarini_Sil with no payload after its own capacity read; success
        /// needs Cmd_Tamam.
        /// </summary>
        public bool Erase_All_Access_Conf(String Source, Int32 Port, Int32 Device_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Gruplarini_Sil, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// Erases every user record on the terminal. __Write_Users calls it when
        /// EraseAllUsersInDevice is set.
        /// </summary>
        public bool Erase_All_Users(String Source, Int32 Port, Int32 Device_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kullanicilari_Sil, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// A four-byte reply is read as UInt32 and an eight-byte reply as UInt64, both with
        /// BitConverter in host byte order. A reply of any other length returns true with Count
        /// left at 0.
        /// </summary>
        public bool Read_User_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kullanici_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            if (Response.Size(this.UniqueId) == 4)
                                Count = BitConverter.ToUInt32(Response.AResponse(this.UniqueId), 0);
                            else
                                if (Response.Size(this.UniqueId) == 8)
                                    Count = BitConverter.ToUInt64(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Appends one user record to Tampon in the layout for the reported firmware. It writes
        /// card (8), access info (1), then a password field: an optional 21-byte name plus eight
        /// bytes on 990+, four bytes on 900-989, or two zero bytes before 900. Then come credit
        /// (2), access group (2), the pre-900 anti-passback word, and from 800 the registration
        /// number, relays, PGM data and reader data.
        /// </summary>
        private void User_Encode(UserLib.User User, ReadDeviceIdRec Device_Rec, ref Byte[] Tampon)
        {
            UInt16 Faraksiz_Bakiye;
            Byte[] Access_Group_Buf = new Byte[0];
            Global.AddBytes(ref Access_Group_Buf, Global.Sayisal_Veri((UInt64)User.Access_Group, 2));

            // Credit is packed into 16 bits with a validity flag, and a negative credit means
            // none. On 900+ the flag is bit 0 and the amount fills bits 1-15, so 5 becomes 1 | (5
            // << 1) = 11. Before 900 the flag is bit 15, so 5 becomes 0x8005. In both forms -1
            // becomes 0, and User_Decode reverses both.
            if (Device_Rec.Device_Version >= VERSION_900)
            {
                Faraksiz_Bakiye = (UInt16)User.Credit;
                if (User.Credit > -1)
                    Faraksiz_Bakiye = (UInt16)(1 | ((Faraksiz_Bakiye & 0x7FFF) << 1));
                else
                    Faraksiz_Bakiye = 0;
            }
            else
            {
                Faraksiz_Bakiye = (UInt16)User.Credit;
                if (User.Credit > -1)
                    Faraksiz_Bakiye = (UInt16)(Faraksiz_Bakiye | 0x8000);
                else
                    Faraksiz_Bakiye = 0;
            }

            UInt32 Anti_Passback_Bits;
            Byte Access_Info;
            // Pre-900 firmware stores only allowed or forbidden, as 1 or 0; 900+ takes the full
            // encoded byte.
            if (Device_Rec.Device_Version >= VERSION_900)
                Access_Info = User.Access_Info.Encode();
            else
                Access_Info = (Byte)(User.Access_Info.Forbidden ? 0 : 1);

            Global.AddBytes(ref Tampon, Global.Sayisal_Veri(User.Card_Info, 8));
            Global.AddBytes(ref Tampon, Global.Sayisal_Veri((Int16)Access_Info, 1));
            if (Device_Rec.Device_Version >= VERSION_900)
            {
                if (Device_Rec.Device_Version >= VERSION_990)
                {
                    // The name is present only when the terminal reports the UserName property. It
                    // is trimmed, cut to 20 characters and padded to 21 with NUL characters,
                    // giving a fixed 21-byte field that User_Decode strips again.
                    if ((Device_Rec.System_Properties & SystemProperties.UserName) > 0)
                    {
                        string User_Name = User.User_Name.Trim();
                        if (User_Name.Length > 20)
                            User_Name = User_Name.Substring(0, 20);
                        User_Name = Global.Sola_Yasla(User_Name, 21, Convert.ToChar(0));
                        Global.AddBytes(ref Tampon, Global.ToBytes(User_Name, true));
                    }
                    Global.AddBytes(ref Tampon, Global.Sayisal_Veri(User.Password, 8));
                }
                else
                    Global.AddBytes(ref Tampon, Global.Sayisal_Veri(User.Password, 4));
            }
            else
                Global.AddBytes(ref Tampon, Global.Sayisal_Veri(0, 2));

            Global.AddBytes(ref Tampon, Global.Sayisal_Veri(Faraksiz_Bakiye, 2));
            Global.AddBytes(ref Tampon, Access_Group_Buf);

            // Before 900, anti-passback states for 16 readers are shifted in two bits at a time
            // from reader 15 down to reader 0. This leaves reader 0 in bits 0-1 and reader 1 in
            // bits 2-3, and the word is then sent as two bytes.
            if (Device_Rec.Device_Version < VERSION_900)
            {
                Anti_Passback_Bits = 0;
                for (int i = 15; i >= 0; i--)
                    Anti_Passback_Bits = (Anti_Passback_Bits << 2) | Convert.ToByte(User.Readers[i].Status.Anti_Passback_Status);
                Global.AddBytes(ref Tampon, Global.Sayisal_Veri(Anti_Passback_Bits, 2));
            }

            // From 800 come the five-byte registration number and the relays (two bytes with the
            // extra flag on 900+, four bytes on 800-899). PGM data follows from 864, and
            // per-reader data sized by Device_Rec from 900.
            if (Device_Rec.Device_Version >= VERSION_800)
            {
                Global.AddBytes(ref Tampon, Global.Sayisal_Veri(User.Registration_Number, 5));
                if (Device_Rec.Device_Version >= VERSION_900)
                    Global.AddBytes(ref Tampon, Global.Sayisal_Veri((long)User.Relays.Encode(), 2, true));
                else
                    Global.AddBytes(ref Tampon, Global.Sayisal_Veri(User.Relays.Encode(), 4));
                if (Device_Rec.Device_Version >= VERSION_864)
                    Global.AddBytes(ref Tampon, User.PGM_Info.Encode());
                if (Device_Rec.Device_Version >= VERSION_900)
                    Global.AddBytes(ref Tampon, User.Readers.Encode(Device_Rec));
            }
        }


        /// <summary>
        /// Reads one user record from the current reply starting at P, just past the eight-byte
        /// card number, and advances P past every field so Read_Users can step through consecutive
        /// records. JumpPassword matters only before 900, where it skips the two-byte password.
        /// Read_User sets it because that firmware's single-user record is 15 bytes: card 8, access
        /// 1, credit 2, group 2, anti-passback 2.
        /// </summary>
        private void User_Decode(ref int P, ReadDeviceIdRec Device_Rec, bool JumpPassword, UserLib.User User)
        {
            Byte[] Buf = Response.AResponse(this.UniqueId);

            Byte Access_Info = (Byte)Global.Veri_Sayisal(Buf, P, 1);
            P = P + 1;
            // Before 900 a user counts as forbidden when the low three bits of the access byte are
            // all zero.
            if (Device_Rec.Device_Version >= VERSION_900)
                User.Access_Info.Decode(Access_Info);
            else
                User.Access_Info.Forbidden = (Access_Info & 7) == 0;

            if ((Device_Rec.Device_Version >= VERSION_990) && ((Device_Rec.System_Properties & SystemProperties.UserName) > 0))
            {
                User.User_Name = Global.ToString(Global.FromBytes(Buf, P, 21), true).TrimEnd(Convert.ToChar(0)).Trim();
                P = P + 21;
            }

            if (Device_Rec.Device_Version >= VERSION_900)
            {
                if (Device_Rec.Device_Version >= VERSION_990)
                {
                    User.Password = Global.Veri_Sayisal(Buf, P, 8);
                    P = P + 8;
                }
                else
                {
                    User.Password = Global.Veri_Sayisal(Buf, P, 4);
                    P = P + 4;
                }
            }
            else if (!JumpPassword)
            {
                User.Password = Global.Veri_Sayisal(Buf, P, 2);
                P = P + 2;
            }

            // Credit decoding mirrors User_Encode. On 900+, the value 11 has bit 0 set and gives
            // 11 >> 1 = 5. Before 900, bit 15 marks a valid credit and is masked off, so 0x8005
            // gives 5. A cleared flag gives -1.
            if (Device_Rec.Device_Version >= VERSION_900)
            {
                UInt16 Credit = (UInt16)Global.Veri_Sayisal(Buf, P, 2);
                P = P + 2;
                if ((Credit & 1) > 0)
                    User.Credit = (Credit >> 1) & 0x7FFF;
                else
                    User.Credit = -1;
            }
            else
            {
                User.Credit = (Int16)Global.Veri_Sayisal(Buf, P, 2);
                P = P + 2;
                if (Global.Bit_Al1((UInt64)User.Credit, 15))
                    User.Credit &= 0x7FFF;
                else
                    User.Credit = -1;
            }

            User.Access_Group = (Int16)Global.Veri_Sayisal(Buf, P, 2);
            P = P + 2;

            // Reader i - 1 takes bits (i - 1) × 2 and the bit above it, matching the packing in
            // User_Encode.
            if (Device_Rec.Device_Version < VERSION_900)
            {
                UInt16 Anti_Passback_Bits = (UInt16)Global.Veri_Sayisal(Buf, P, 2);
                P = P + 2;
                for (int i = 16; i > 0; i--)
                    User.Readers[i - 1].Status.Anti_Passback_Status = (UserLib.AntiPassbackStatus)((Anti_Passback_Bits >> ((i - 1) * 2)) & 3);
            }

            // The remaining fields follow the same version gates as User_Encode, which keeps the
            // offsets aligned. The reader block length comes from UserReaders_Size, computed
            // during the capacity read.
            if (Device_Rec.Device_Version >= VERSION_800)
            {
                User.Registration_Number = (Int64)Global.Veri_Sayisal(Buf, P, 5);
                P = P + 5;
                if (Device_Rec.Device_Version >= VERSION_900)
                {
                    User.Relays.Decode((UInt32)Global.Veri_Sayisal(Buf, P, 2, true));
                    P = P + 2;
                }
                else
                {
                    User.Relays.Decode((UInt32)Global.Veri_Sayisal(Buf, P, 4));
                    P = P + 4;
                }
                if (Device_Rec.Device_Version >= VERSION_864)
                {
                    User.PGM_Info.Decode(Global.GetBytes(Buf, P, 41));
                    P = P + 41;
                }
                if (Device_Rec.Device_Version >= VERSION_900)
                {
                    User.Readers.Decode(Global.GetBytes(Buf, P, (int)Device_Rec.UserReaders_Size), Device_Rec);
                    P = P + (int)Device_Rec.UserReaders_Size;
                }
            }
        }


        /// <summary>
        /// Looks up one user by card number. On 990+ the request is PACK_VERSION_1001 followed by
        /// the eight-byte card; older firmware gets just the card. The reply is decoded only when
        /// it is exactly SizeOf_TUser bytes on 800+, or 15 bytes before that.
        /// </summary>
        public bool Read_User(String Source, Int32 Port, Int32 Device_Num, UInt64 Card_Info, UserLib.User User)
        {
            bool Success = false;
            if (!isBusy(this.UniqueId))
            {
                int P;
                UInt32 User_Record_Size;
                Byte[] Buf = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_800)
                    User_Record_Size = Device_Rec.SizeOf_TUser;
                else
                    User_Record_Size = 15;

                if (Device_Rec.Device_Version >= VERSION_990)
                {
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
                }
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Card_Info, 8));

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kullanici_Oku, Buf, Const.CONNECTION_TIMEOUT, true))
                    Success = (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam);
                else
                    Success = false;
                try
                {
                    if (Success && (Response.Size(this.UniqueId) == User_Record_Size))
                    {
                        // A returned card of 0 means the user was not found: the user's card
                        // becomes BOS_KART_NO and false is returned. The remaining fields are
                        // decoded only when the returned card equals Card_Info.
                        User.Set_Card_Info(Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8));
                        if (User.Card_Info == 0)
                        {
                            User.Set_Card_Info(Const.BOS_KART_NO);
                            return false;
                        }
                        if (User.Card_Info == Card_Info)
                        {
                            P = 8;
                            User_Decode(ref P, Device_Rec, true, User);
                        }
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Fetches every user in one reply. Records are User_Size bytes on 800+ and 17 before that
        /// (card 8, access 1, password 2, credit 2, group 2, anti-passback 2). With User_Size 60
        /// and a 150-byte reply, for example, two users are read and the last 30 bytes are ignored.
        /// </summary>
        public bool Read_Users(String Source, Int32 Port, Int32 Device_Num, UserLib.Users Users)
        {
            bool Success = false;
            if (!isBusy(this.UniqueId))
            {
                int P;
                UInt32 User_Record_Size;
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_800)
                    User_Record_Size = Device_Rec.User_Size;
                else
                    User_Record_Size = 17;

                // The request always carries PACK_VERSION_1001 whatever the firmware, whereas
                // Read_User adds it only from 990.
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kullanicilari_Oku, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4), Const.CONNECTION_TIMEOUT, true))
                    Success = (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam);
                try
                {
                    // Users is cleared once the capacity read has succeeded, so a failed exchange
                    // also leaves it empty.
                    Users.Clear();
                    if (Success && (Response.Size(this.UniqueId) >= User_Record_Size))
                    {
                        for (int j = 0; ((j + User_Record_Size) <= Response.Size(this.UniqueId)); j += (int)User_Record_Size)
                        {
                            P = j;
                            UserLib.User User = Users.Add(Global.Veri_Sayisal(Response.AResponse(this.UniqueId), j, 8));
                            P += 8;
                            User_Decode(ref P, Device_Rec, false, User);
                        }
                    }
                }
                catch (Exception)
                {
                    Success = false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Like Verileri_Gonder, but waits four times CONNECTION_TIMEOUT, which gives large user
        /// batches more time.
        /// </summary>
        private Boolean Send_Users(String Source, Int32 Port, Int32 Device_Num, Command Cmd, ref Byte[] Buffer, Byte Record_Type)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Cmd, Buffer, Const.CONNECTION_TIMEOUT * 4, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Writes Users with every protection flag cleared; EraseAllUsersInDevice wipes the
        /// terminal's users first.
        /// </summary>
        public Boolean Write_Users(String Source, Int32 Port, Int32 Device_Num, UserLib.Users Users, bool EraseAllUsersInDevice)
        {
            return __Write_Users(Source, Port, Device_Num, Users, EraseAllUsersInDevice, false, false, false, false, false, false);
        }

        /// <summary>
        /// Writes users without erasing. Each Protect flag becomes a header bit on 900+ firmware;
        /// older firmware receives none of them.
        /// </summary>
        public Boolean Update_Users(String Source, Int32 Port, Int32 Device_Num, UserLib.Users Users,
            Boolean Protect_Anti_Passback_Status, Boolean Protect_Credit,
            Boolean Protect_Daily_Access_Count, Boolean Protect_TimePeriod_Access_Info,
            Boolean Protect_LifeTime_Access_Count, Boolean Protect_Last_Access_Time)
        {
            return __Write_Users(Source, Port, Device_Num, Users, false, Protect_Anti_Passback_Status, Protect_Credit, Protect_Daily_Access_Count, Protect_TimePeriod_Access_Info, Protect_LifeTime_Access_Count, Protect_Last_Access_Time);
        }

        /// <summary>
        /// Sends users in batches that share one header byte. An empty list returns false before
        /// the terminal is contacted.
        /// </summary>
        public Boolean __Write_Users(String Source, Int32 Port, Int32 Device_Num, UserLib.Users Users,
            bool EraseAllUsersInDevice, Boolean Protect_Anti_Passback_Status = true, Boolean Protect_Credit = true,
            Boolean Protect_Daily_Access_Count = true, Boolean Protect_TimePeriod_Access_Info = true,
            Boolean Protect_LifeTime_Access_Count = true, Boolean Protect_Last_Access_Time = true
            )
        {
            bool Success = false;
            Byte Header;
            UInt32 Send_Count;
            UInt64 User_Count = 0;
            UInt32 User_Record_Size;
            Byte[] CardInfo = new Byte[0];
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();

            if ((Users.Count()) == 0) return (false);
            if (isBusy(this.UniqueId)) return false;

            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (EraseAllUsersInDevice)
                if (!Erase_All_Users(Source, Port, Device_Num))
                    return false;

            if (!Read_User_Count(Source, Port, Device_Num, ref User_Count))
                return false;

            // Header bit 0 (value 1) is set when the terminal holds no users or an erase was
            // requested, and is 0 otherwise. On 900+ the protection flags add 4, 8, 16, 32, 64
            // (last access time) and 128 (lifetime count). Protecting only credit on a terminal
            // that already has users, for example, gives a header of 8.
            if ((User_Count == 0))
                Header = 1;
            else
                Header = Convert.ToUInt32(EraseAllUsersInDevice) == 0 ? (byte)0 : (byte)1;

            if (Device_Rec.Device_Version >= VERSION_900)
            {
                if (Protect_Anti_Passback_Status) Header |= 4;
                if (Protect_Credit) Header |= 8;
                if (Protect_Daily_Access_Count) Header |= 16;
                if (Protect_TimePeriod_Access_Info) Header |= 32;
                if (Protect_Last_Access_Time) Header |= 64;
                if (Protect_LifeTime_Access_Count) Header |= 128;
            }

            if (Device_Rec.Device_Version >= VERSION_800)
                User_Record_Size = Device_Rec.User_Size;
            else
                User_Record_Size = 17;

            // Users per packet: the terminal's Adding_User_Count from 792, a fixed 100 for
            // 790-791, and for older firmware MAKS_PAKET_VERI_UZUNLUGU divided by the 17-byte
            // record, rounded down.
            if (Device_Rec.Device_Version >= VERSION_792)
                Send_Count = Device_Rec.Adding_User_Count;
            else
                if (Device_Rec.Device_Version >= VERSION_790)
                Send_Count = 100;
            else
                Send_Count = (Const.MAKS_PAKET_VERI_UZUNLUGU / User_Record_Size);

            // Each packet starts with PACK_VERSION_1001 on 990+, then always the header byte; the
            // same prefix is rebuilt after every send.
            if (Device_Rec.Device_Version >= VERSION_990)
            {
                Global.AddBytes(ref CardInfo, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
            }

            Global.AddByte(ref CardInfo, Header);

            for (int i = 0; i <= (Users.Count() - 1); i++)
            {
                // A batch is flushed before user i is encoded whenever i is a non-zero multiple of
                // Send_Count. With 250 users and Send_Count 100, the packets hold users 0-99,
                // 100-199 and finally 200-249.
                if ((i > 0) && ((i % Send_Count) == 0))
                {
                    Success = Send_Users(Source, Port, Device_Num, Command.Cmd_Kullanici_Ekle, ref CardInfo, Header);
                    if (!Success) return false;
                    if (Response.Size(this.UniqueId) == 4)
                        User_Count = (UInt32)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 4);
                    CardInfo = new Byte[0];
                    if (Device_Rec.Device_Version >= VERSION_990)
                    {
                        Global.AddBytes(ref CardInfo, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
                    }
                    Global.AddByte(ref CardInfo, Header);
                }
                User_Encode(Users[i], Device_Rec, ref CardInfo);
            }

            // The final packet is sent only if it holds more than five bytes, that is, more than
            // the prefix. The prefix is five bytes on 990+ and one byte otherwise, and every user
            // record is longer than four bytes.
            if (CardInfo.Length > 5)
            {
                Success = Send_Users(Source, Port, Device_Num, Command.Cmd_Kullanici_Ekle, ref CardInfo, Header);
            }
            return Success;
        }

        /// <summary>
        /// Sends card and credit pairs, 50 users (500 bytes) per packet. Credit always uses the
        /// bit-15 flag form whatever the firmware version: 5 becomes 0x8005 and -1 becomes 0. An
        /// empty list returns false without sending.
        /// </summary>
        public Boolean Write_Credit_To_Users(String Source, Int32 Port, Int32 Device_Num,
            UserLib.Users Users)
        {
            Boolean Success = false;

            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            UInt16 Faraksiz_Bakiye;
            Byte[] CardInfo = new Byte[0];
            for (int i = 0; i <= (Users.Count() - 1); i++)
            {
                if ((i > 0) && ((i % 50) == 0))
                {
                    Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanicilara_Kontor_Yaz, ref CardInfo);
                    if (!Success) return false;
                    CardInfo = new Byte[0];
                }

                Faraksiz_Bakiye = (UInt16)Users[i].Credit;
                if (Users[i].Credit > -1)
                    Faraksiz_Bakiye = (UInt16)(Faraksiz_Bakiye | 0x8000);
                else
                    Faraksiz_Bakiye = 0;
                Global.AddBytes(ref CardInfo, Global.Sayisal_Veri(Users[i].Card_Info, 8));
                Global.AddBytes(ref CardInfo, Global.Sayisal_Veri(Faraksiz_Bakiye, 2));
            }

            if (CardInfo.Length > 0)
            {
                Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanicilara_Kontor_Yaz, ref CardInfo);
            }
            return Success;
        }



        /// <summary>
        /// Sends the card number and the encoded access byte, nine bytes per user and ten users per
        /// packet.
        /// </summary>
        public Boolean Users_Update_Access_Info(String Source, Int32 Port, Int32 Device_Num,
                UserLib.Users Users)
        {
            Boolean Success = false;

            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            Byte[] CardInfo = new Byte[0];
            for (int i = 0; i <= (Users.Count() - 1); i++)
            {
                if ((i > 0) && ((i % 10) == 0))
                {
                    Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanici_Gecis_Durumunu_Degistir,
                                              ref CardInfo);
                    if (!Success) return false;
                    CardInfo = new Byte[0];
                }

                Global.AddBytes(ref CardInfo, Global.Sayisal_Veri(Users[i].Card_Info, 8));
                Global.AddByte(ref CardInfo, Users[i].Access_Info.Encode());
            }

            if (CardInfo.Length > 0)
            {
                Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanici_Gecis_Durumunu_Degistir,
                                          ref CardInfo);
            }
            return Success;
        }


        /// <summary>
        /// Sends card numbers to Cmd_Kullanici_Sil, 62 cards (496 bytes) per packet. An empty list
        /// returns false after the capacity read without sending anything.
        /// </summary>
        public Boolean Users_Forbidden(String Source, Int32 Port, Int32 Device_Num, UserLib.Users Users)
        {
            Boolean Success = false;

            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            Byte[] Static_Buffer = new byte[0];
            for (int i = 0; i <= (Users.Count() - 1); i++)
            {
                if ((i > 0) && ((i % 62) == 0))
                {
                    Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanici_Sil, ref Static_Buffer);
                    if (!Success) return false;
                    Static_Buffer = new byte[0];
                }
                Global.AddBytes(ref Static_Buffer, Global.Sayisal_Veri(Users[i].Card_Info, 8));
            }

            if (Static_Buffer.Length > 0)
            {
                Success = Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Kullanici_Sil, ref Static_Buffer);
            }
            return Success;
        }


        /// <summary>
        /// A card number of 0 returns true without contacting the terminal. Otherwise one record is
        /// encoded in the same layout __Write_Users uses, prefixed with PACK_VERSION_1001 on 990+
        /// but with no header byte, and sent with Cmd_Tek_Kullanici_Ekle.
        /// </summary>
        public Boolean User_Append
        (
            String Source, Int32 Port, Int32 Device_Num, UserLib.User User
        )
        {
            if (User.Card_Info == 0) return (true);
            if (isBusy(this.UniqueId)) return false;

            Byte[] Buffer = new byte[0];
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (Device_Rec.Device_Version >= VERSION_990)
            {
                Global.AddBytes(ref Buffer, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
            }

            User_Encode(User, Device_Rec, ref Buffer);

            return Verileri_Gonder(Source, Port, Device_Num, Command.Cmd_Tek_Kullanici_Ekle, ref Buffer);
        }


        /// <summary>
        /// Shared sender for the batch methods: a busy check, one exchange at CONNECTION_TIMEOUT,
        /// and true only on Cmd_Tamam. It does no capacity read, so its callers run one first.
        /// </summary>
        private Boolean Verileri_Gonder(String Source, Int32 Port, Int32 Device_Num, Command Cmd, ref Byte[] Buffer)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Cmd, Buffer, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        // Log
        private Boolean Log_Bilgisi_Al(String Source, Int32 Port, Int32 Device_Num, Byte[] Log_Bilgisi, LogLib.Log Log, UInt32 Device_Version, Boolean Valid_Recods_Only)
        {
            // Decodes one log record into Log and returns whether it should be kept. That is every
            // decoded record, or, when Valid_Recods_Only is set, only those Log.IsValid() accepts.
            // Any exception also returns false and leaves Log partly filled.
            int Yil, Ay, Gun, Saat, Dakika, Saniye;
            Boolean Append2List = false;
            try
            {
                Log.Source = Source;
                Log.Device_Num = Device_Num;
                Log.Card_Info = Global.Veri_Sayisal(Log_Bilgisi, 0, 8);
                // From 900 the record holds the card in bytes 0-7, a 0-based reader in byte 8, the
                // event in byte 9 and a four-byte time at 10-13. The reader becomes 1-based, and
                // anything above MAX_READER_CAPACITY becomes 0xFF.
                if (Device_Version >= VERSION_900)
                {
                    Log.Reader = Log_Bilgisi[8] + 1;
                    if (Log.Reader > Const.MAX_READER_CAPACITY)
                        Log.Reader = 0xFF;
                    Log.Log_Event = (LogLib.LogEvent)Log_Bilgisi[9];
                    DateTime LogTime;
                    // From 1025 the time value is multiplied by 1000 and byte 19 times 4 is added,
                    // then decoded with type code 2 instead of 0. For example, value 10 with byte
                    // 19 = 25 gives 10000 + 100 = 10100. Such records must be at least 20 bytes
                    // long.
                    if (Device_Version >= VERSION_1025)
                    {
                        Decode_DateTime(Global.Veri_Sayisal(Log_Bilgisi, 10, 4, true) * 1000 + Log_Bilgisi[19] * 4UL,
                            2, out LogTime);
                    }
                    else Decode_DateTime(Global.Veri_Sayisal(Log_Bilgisi, 10, 4, true), 0, out LogTime);
                    Log.Time = LogTime;
                }
                else
                {
                    // Before 900 the date and time are bit-packed across bytes 8-12 and read with
                    // Global.Bit_Al8. The year is 2000 plus byte 8's range 1-7, the month joins
                    // byte 8's range 0-0 with byte 9's range 5-7, and the day is byte 9's range
                    // 0-4. Hour, minute and second continue through byte 12. An impossible date
                    // falls back to 1 January 2000.
                    try
                    {
                        Yil = 2000 + Global.Bit_Al8(Log_Bilgisi[8], 1, 7);
                        Ay = (byte)((Global.Bit_Al8(Log_Bilgisi[8], 0, 0) << 3) | Global.Bit_Al8(Log_Bilgisi[9], 5, 7));
                        Gun = Global.Bit_Al8(Log_Bilgisi[9], 0, 4);
                        Saat = Global.Bit_Al8(Log_Bilgisi[10], 3, 7);
                        Dakika = Global.Bit_Al8(Log_Bilgisi[10], 0, 2) << 3 | Global.Bit_Al8(Log_Bilgisi[11], 5, 7);
                        Saniye = Global.Bit_Al8(Log_Bilgisi[11], 0, 4) << 1 | Global.Bit_Al8(Log_Bilgisi[12], 7, 7);
                        Log.Time = new DateTime(Yil, Ay, Gun, Saat, Dakika, Saniye);
                    }
                    catch (Exception)
                    {
                        Log.Time = new DateTime(2000, 1, 1, 0, 0, 0);
                    }

                    // The reader shares byte 12 with the last seconds bit, so only its low seven
                    // bits are used; the event is byte 13.
                    Log.Reader = (Log_Bilgisi[12] & 0x7F) + 1;
                    if (Log.Reader > Const.MAX_READER_CAPACITY)
                        Log.Reader = 0xFF;
                    Log.Log_Event = (LogLib.LogEvent)Log_Bilgisi[13];
                }
                // From 800 a five-byte registration number follows at offsets 14-18.
                if (Device_Version >= VERSION_800)
                {
                    Log.Registration_Number = (Int64)Global.Veri_Sayisal(Log_Bilgisi, 14, 5);
                }
                if (Valid_Recods_Only)
                    Append2List = Log.IsValid();
                else
                    Append2List = true;
            }
            catch
            {
            }
            return Append2List;
        }


        /// <summary>
        /// Deletes every stored log after the capacity read.
        /// </summary>
        public Boolean Erase_All_Logs(String Source, Int32 Port, Int32 Device_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Loglari_Sil, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// Same 4-or-8-byte host-order decoding as Read_User_Count. A reply of any other length
        /// returns true with Count at 0.
        /// </summary>
        public bool Read_Log_Count(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                Count = 0;
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Log_Sayisi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            if (Response.Size(this.UniqueId) == 4)
                                Count = BitConverter.ToUInt32(Response.AResponse(this.UniqueId), 0);
                            else
                                if (Response.Size(this.UniqueId) == 8)
                                    Count = BitConverter.ToUInt64(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Log records are Log_Size bytes from the capacity reply on 800+, and 14 bytes before
        /// that. A timeout of 0 or less becomes twice CONNECTION_TIMEOUT. Delete_After_Reading is
        /// sent as the payload, so the delete choice travels in the same request.
        /// </summary>
        public bool Read_Logs(String Source, Int32 Port, Int32 Device_Num, Boolean Delete_After_Reading,
            LogLib.Logs Logs, Int32 Milliseconds_TimeOut = -1, Boolean Valid_Recods_Only = false)
        {
            bool Success = false;
            UInt32 Log_Size;

            if (isBusy(this.UniqueId)) return false;
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (Device_Rec.Device_Version >= VERSION_800)
                Log_Size = Device_Rec.Log_Size;
            else
                Log_Size = 14;

            if (Milliseconds_TimeOut <= 0) Milliseconds_TimeOut = Const.CONNECTION_TIMEOUT * 2;

            if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Loglari_Oku, Global.Mantiksal_Veri(Delete_After_Reading), Milliseconds_TimeOut, true))
                if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                    Success = true;

            try
            {
                // Logs is cleared once the capacity read has succeeded, even when the exchange
                // failed. Each whole record gets a fresh entry from Logs.Add(), and any entry
                // Log_Bilgisi_Al rejects is removed at once, so only kept records remain. A
                // trailing partial record is ignored.
                Logs.Clear();
                if (Success && (Response.Size(this.UniqueId) >= Log_Size))
                {
                    for (int j = 0; ((j + Log_Size) <= Response.Size(this.UniqueId)); j += (int)Log_Size)
                    {
                        if (!Log_Bilgisi_Al(Source, Port, Device_Num, Global.GetBytes(Response.AResponse(this.UniqueId), j, (int)Log_Size),
                            Logs.Add(), Device_Rec.Device_Version, Valid_Recods_Only))
                            Logs.Delete(Logs.Count() - 1);
                    }
                }
            }
            catch
            {
                Success = false;
            }
            return Success;
        }

        /// <summary>
        /// Sends Count as a four-byte payload with Cmd_Loglari_Oku_Client. Unlike Read_Logs, it
        /// clears Logs before sending and has no delete flag; records are parsed the same way.
        /// </summary>
        public bool Read_Logs_Limited(String Source, Int32 Port, Int32 Device_Num, UInt32 Count, LogLib.Logs Logs,
            Int32 Milliseconds_TimeOut = -1, Boolean Valid_Recods_Only = false)
        {
            bool Success = false;
            UInt32 Log_Size;

            if (isBusy(this.UniqueId)) return false;
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (Device_Rec.Device_Version >= VERSION_800)
                Log_Size = Device_Rec.Log_Size;
            else
                Log_Size = 14;

            if (Milliseconds_TimeOut <= 0)
                Milliseconds_TimeOut = Const.CONNECTION_TIMEOUT * 2;

            Logs.Clear();
            if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Loglari_Oku_Client,
                Global.Sayisal_Veri(Count, 4), Milliseconds_TimeOut, true))
                if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                    Success = true;

            try
            {
                if (Success && (Response.Size(this.UniqueId) >= Log_Size))
                {
                    int j = 0;
                    Byte[] Buffer = Response.AResponse(this.UniqueId);
                    for (; ((j + Log_Size) <= Response.Size(this.UniqueId)); j += (int)Log_Size)
                    {
                        if (!Log_Bilgisi_Al(Source, Port, Device_Num, Global.GetBytes(Buffer, j, (int)Log_Size),
                            Logs.Add(), Device_Rec.Device_Version, Valid_Recods_Only))
                            Logs.Delete(Logs.Count() - 1);
                    }
                }
            }
            catch
            {
                Success = false;
            }
            return Success;
        }


        /// <summary>
        /// Sends the record count as eight bytes; the result reports only the terminal's
        /// acknowledgement.
        /// </summary>
        public bool Log_Rollback(String Source, Int32 Port, Int32 Device_Num, UInt64 Rollback_Record_Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Log_Rollback,
                    Global.Sayisal_Veri(Rollback_Record_Count, 8), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Same shape as Log_Rollback, using PCmd_Log_Rollforward.
        /// </summary>
        public bool Log_Rollforward(String Source, Int32 Port, Int32 Device_Num, UInt64 Rollforward_Record_Count)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.PCmd_Log_Rollforward,
                    Global.Sayisal_Veri(Rollforward_Record_Count, 8), Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// Each schedule entry is four bytes: first hour byte, first minute, second hour byte,
        /// second minute. The low five bits of each hour byte hold the hour, while bits 5-7 of the
        /// first and bit 7 of the second carry the relay number. For example, bytes 72, 30, 137, 0
        /// decode to 08:30-09:00 on relay 5, since (72 &gt;&gt; 4) &amp; 0x0E = 4 and 137 &gt;&gt;
        /// 7 = 1.
        /// </summary>
        public bool   Read_Relays(String Source, Int32 Port, Int32 Device_Num, RelayLib.RelayDays DayOfTheWeek, RelayLib.Relays Relays)
        {
            bool Success=false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zil_Programi_Oku,
                    Global.Sayisal_Veri((UInt64)DayOfTheWeek, 1), Const.CONNECTION_TIMEOUT, true))
                    Success = (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam);
                else
                    Success = false;

                try
                {
                    Relays.Clear();
                    // A reply of four bytes or fewer is not parsed. Entries whose first hour is 24
                    // or more are skipped, which drops the 0xFF filler Write_Relays adds (0xFF &
                    // 0x1F = 31).
                    if (Success && (Response.Size(this.UniqueId) > 4))
                    {
                        int j=0;
                        Byte[] Buffer = Response.AResponse(this.UniqueId);
                        for (;((j+4) <= Response.Size(this.UniqueId));j+=4)
                        {
                            if ((Buffer[j] & 0x1F) < 24)
                            {
                                RelayLib.RelayControl Relay_Item = Relays.Add();
                                Relay_Item.Hour1 = (byte)(Buffer[j] & 0x1F);
                                Relay_Item.Min1 = Buffer[j + 1];
                                Relay_Item.Hour2 = (byte)(Buffer[j + 2] & 0x1F);
                                Relay_Item.Min2 = Buffer[j + 3];
                                Relay_Item.Relay = (byte)(((Buffer[j] >> 4) & 0x0E) | ((Buffer[j + 2] >> 7) & 0x01));
                            }
                        }
                    }
                }
                catch
                {
                    Success=false;
                }
            }
            return Success;
        }


        /// <summary>
        /// Pads the caller's Relays collection with 0xFF filler entries until its count is a
        /// non-zero multiple of 100, then sends only entries 0-99. They go out in chunks of
        /// BIR_DEFADA_EKLENEBILEN_ZIL_SAYISI, and the day byte is appended only to the last chunk.
        /// The padding stays in the caller's list: 30 entries become 100, and 130 become 200, of
        /// which entries 100-199 are not sent.
        /// </summary>
        public bool   Write_Relays(String Source, Int32 Port, Int32 Device_Num, RelayLib.RelayDays DayOfTheWeek, RelayLib.Relays Relays)
        {
            bool Success = false;

            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                int i = 0;
                int Boyut = 100;
                Byte[] Buf = new Byte[0];
                while ((Relays.Count() == 0) || ((Relays.Count() % Boyut) != 0))
                {
                    RelayLib.RelayControl Relay_Item = Relays.Add();
                    Relay_Item.Hour1 = 0xFF;
                    Relay_Item.Min1 = 0xFF;
                    Relay_Item.Hour2 = 0xFF;
                    Relay_Item.Min2 = 0xFF;
                    Relay_Item.Relay = 0xFF;
                }
                for (; (i < Relays.Count()) && (i < Boyut); i++)
                {
                    if ((i > 0) && ((i % Const.BIR_DEFADA_EKLENEBILEN_ZIL_SAYISI) == 0))
                    {
                        Success = Role_Verilerini_Gonder(Source, Port, Device_Num, ref Buf);
                        Buf = new Byte[0];
                        if (!Success) return false;
                    }
                    // Packing is the inverse of Read_Relays: relay bits 1-3 move to bits 5-7 of
                    // the first hour byte, and relay bit 0 moves to bit 7 of the second. For
                    // example, relay 5 with hours 8 and 9 gives 8 | (4 << 4) = 72 and 9 | (1 << 7)
                    // = 137.
                    int Saat1 = Relays[i].Hour1 | ((Relays[i].Relay & 0x0E) << 4);
                    int Saat2 = Relays[i].Hour2 | ((Relays[i].Relay & 0x01) << 7);
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Saat1, 1));
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Relays[i].Min1, 1));
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Saat2, 1));
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Relays[i].Min2, 1));
                }
                Global.AddBytes(ref Buf, Global.Sayisal_Veri((int)DayOfTheWeek, 1));
                if (Buf.Length > 0)
                {
                    Success = Role_Verilerini_Gonder(Source, Port, Device_Num, ref Buf);
                }
            }
            return Success;
        }


        /// <summary>
        /// Sends one schedule chunk after its own capacity read, so each chunk costs two exchanges.
        /// Cmd_Devam is accepted as success alongside Cmd_Tamam.
        /// </summary>
        private Boolean Role_Verilerini_Gonder(String Source, Int32 Port, Int32 Device_Num, ref Byte[] Buffer)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Zil_Programi_Yaz, Buffer, Const.CONNECTION_TIMEOUT, true))
                    if ((Response.Cmd(this.UniqueId) == Command.Cmd_Tamam) || (Response.Cmd(this.UniqueId) == Command.Cmd_Devam))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one length-prefixed field: the byte at Poz is the length, the next that many bytes
        /// are copied into a new Veri, and Poz moves past both. For example, at bytes [3, 65, 66,
        /// 67] with Poz 0, Miktar becomes 3, Veri holds 65-67, and Poz ends at 4.
        /// </summary>
        private static void Veri_Al(Byte[] Buf, ref int Miktar, ref int Poz, ref Byte[] Veri)
        {
            Miktar = (int)Global.Veri_Sayisal(Buf, Poz, 1);
            Poz = Poz + 1;
            Veri = new Byte[Miktar];
            Global.CopyBytes(Veri, Buf, Poz, Miktar);
            Poz = Poz + Miktar;
        }

        // Readers
        public bool Read_Readers(String Source, Int32 Port, Int32 Device_Num, Readers Reader_List)
        {
            // Unlike most replies here, the reader list is a chain of length-prefixed fields read
            // with Veri_Al. Byte 0 of the first field is the reader count, and each reader's
            // fields follow in an order set by firmware version. Reader_List is indexed up to that
            // count, so it must already hold at least as many readers as the terminal reports.
            if (!isBusy(this.UniqueId))
            {
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                // The request always carries a four-byte PACK_VERSION_1003 header, whereas
                // Write_Readers sends that header only from 962.
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Readerlari_Oku,
                    Global.Sayisal_Veri(Const.PACK_VERSION_1003, 4), Const.CONNECTION_TIMEOUT, true))
                {
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                    {
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Byte b;
                            int Boyut = 0, Poz = 0;
                            Byte[] Buf = null;

                            Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                            b = (Byte)Global.Veri_Sayisal(Buf, 0, 1);
                            for (int i = 0; i < b; i++)
                            {
                                Reader Reader_Device = Reader_List[i];

                                Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                // Bytes below 32 become spaces before decoding, so NUL padding and
                                // control bytes in the name are removed by the trim.
                                for (int Counter = 0; Counter < Buf.Length; Counter++)
                                {
                                    if (Buf[Counter] < 32)
                                        Buf[Counter] = 32;
                                }
                                Reader_Device.Name = (System.Text.Encoding.Default.GetString(Buf)).Trim();

                                // From 900 the relay and LED durations are separate fields. Before
                                // 900 one four-byte duration serves both, and the next field is a
                                // flag that sets SensorE's task state to 0 when true and 1 when
                                // false.
                                if (Device_Rec.Device_Version >= VERSION_900)
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Relay_Duration.Relay = (UInt32)Global.Veri_Sayisal(Buf, 0, 4);
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Relay_Duration.Led_Ok = (UInt32)Global.Veri_Sayisal(Buf, 0, 2);
                                }
                                else
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Relay_Duration.Relay = (UInt32)Global.Veri_Sayisal(Buf, 0, 4);
                                    Reader_Device.Relay_Duration.Led_Ok = Reader_Device.Relay_Duration.Relay;

                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Sensors.SensorE.TaskState = (Reader.ReaderSensors.ReaderSensorTaskState)(Convert.ToByte(!Global.Veri_Mantiksal(Buf, 0)));
                                }

                                // On 865-899 an extra byte packs access-forbidden in bit 0 and the
                                // GDM interlock in bits 1-2, the same packing Write_Readers
                                // builds.
                                if ((Device_Rec.Device_Version >= VERSION_865) &&
                                    (Device_Rec.Device_Version < VERSION_900))
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    UInt32 InterlockByte = (Byte)Global.Veri_Sayisal(Buf, 0, 1);

                                    Reader_Device.Access_Forbidden = (InterlockByte & 0x01) == 1;
                                    Reader_Device.GDM.Interlock = (Reader.ReaderGDM.GDMInterlock)((InterlockByte >> 1) & 0x03);
                                }
                                if (Device_Rec.Device_Version < VERSION_900)
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.GDM.Enable = Global.Veri_Mantiksal(Buf, 0);
                                }

                                // The work group field holds the group id in bytes 0-1 and, from
                                // 900, the parent id in bytes 2-3.
                                Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                Reader_Device.WorkGroup.Group_Id = (UInt16)Global.Veri_Sayisal(Buf, 0, 2);
                                if (Device_Rec.Device_Version >= VERSION_900)
                                {
                                    Reader_Device.WorkGroup.Parent_Group_Id = (UInt16)Global.Veri_Sayisal(Buf, 2, 2);
                                }
                                else
                                {
                                    Reader_Device.WorkGroup.Parent_Group_Id = 0;
                                }
                                if (Device_Rec.Device_Version >= VERSION_865)
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Card_Read_Rate = (UInt32)Global.Veri_Sayisal(Buf, 0, 2);
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Repeated_Card_Duration = (UInt32)Global.Veri_Sayisal(Buf, 0, 2);
                                    if ((Device_Rec.Device_Version >= VERSION_867) &&
                                        (Device_Rec.Device_Version < VERSION_900))
                                    {
                                        Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                        Reader_Device.GDM.Duration = (UInt32)Global.Veri_Sayisal(Buf, 0, 2);
                                    }
                                }

                                // From 900, after the relays and the 910+ interlock mask, one
                                // field carries most settings at fixed offsets. Byte 0 is access
                                // forbidden, 1-3 sensor task states, 4-6 active signals, 7
                                // password usage, 8 byte direction, 9 work mode, 10-11 GDM enable
                                // and duration, 12 common working, 13 interlock, 14 common
                                // inclusion, 15 no-log sensor bits, 16 credit and 17 two-man rule.
                                // On 950+ bytes 18-19 hold LED2 data, and on 962+ bytes 20-27 an
                                // eight-byte Wiegand invert mask.
                                if (Device_Rec.Device_Version >= VERSION_900)
                                {
                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Relays.Decode((uint)Global.Veri_Sayisal(Buf, 0, 2, true));

                                    if (Device_Rec.Device_Version >= VERSION_910)
                                    {
                                        Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                        Reader_Device.Interlock_Readers.Decode((uint)Global.Veri_Sayisal(Buf, 0, 2, true));
                                    }

                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                    Reader_Device.Access_Forbidden = Global.Veri_Mantiksal(Buf, 0);

                                    Reader_Device.Sensors.Sensor1.TaskState = (Reader.ReaderSensors.ReaderSensorTaskState)(Global.Veri_Sayisal(Buf, 1, 1));
                                    Reader_Device.Sensors.Sensor2.TaskState = (Reader.ReaderSensors.ReaderSensorTaskState)(Global.Veri_Sayisal(Buf, 2, 1));
                                    Reader_Device.Sensors.SensorE.TaskState = (Reader.ReaderSensors.ReaderSensorTaskState)(Global.Veri_Sayisal(Buf, 3, 1));

                                    Reader_Device.Sensors.Sensor1.ActiveSignal = (Reader.ReaderSensors.ReaderSensorSignal)(Global.Veri_Sayisal(Buf, 4, 1));
                                    Reader_Device.Sensors.Sensor2.ActiveSignal = (Reader.ReaderSensors.ReaderSensorSignal)(Global.Veri_Sayisal(Buf, 5, 1));
                                    Reader_Device.Sensors.SensorE.ActiveSignal = (Reader.ReaderSensors.ReaderSensorSignal)(Global.Veri_Sayisal(Buf, 6, 1));

                                    Reader_Device.Password_Usage = (Reader.ReaderPasswordUsageState)(Global.Veri_Sayisal(Buf, 7, 1));
                                    Reader_Device.Card_Byte_Direction = (CardByteDirection)(Global.Veri_Sayisal(Buf, 8, 1));
                                    Reader_Device.Work_Mode = (WorkMode)(Global.Veri_Sayisal(Buf, 9, 1));

                                    Reader_Device.GDM.Enable = Global.Veri_Mantiksal(Buf, 10);
                                    Reader_Device.GDM.Duration = (UInt32)(Global.Veri_Sayisal(Buf, 11, 1));
                                    Reader_Device.CommonWorking = (Reader.ReaderCommonWorking)(Global.Veri_Sayisal(Buf, 12, 1));
                                    Reader_Device.GDM.Interlock = (Reader.ReaderGDM.GDMInterlock)(Global.Veri_Sayisal(Buf, 13, 1));

                                    Reader_Device.Common_Inclusion = Global.Veri_Mantiksal(Buf, 14);
                                    Reader_Device.Sensors.Decode_NoLogs(Buf[15]);

                                    Reader_Device.Use_Credit = Global.Veri_Mantiksal(Buf, 16);
                                    Reader_Device.Two_Man_Rule = Global.Veri_Mantiksal(Buf, 17);
                                    if (Device_Rec.Device_Version >= VERSION_950)
                                    {
                                        Reader_Device.Decode_Led2_Signals((int)Global.Veri_Sayisal(Buf, 18, 1));
                                        Reader_Device.Led2_Relay_Num = (int)Global.Veri_Sayisal(Buf, 19, 1);
                                        if (Device_Rec.Device_Version >= VERSION_962)
                                            Reader_Device.Wiegand_Invert.Decode(Global.Veri_Sayisal(Buf, 20, 8));
                                        else
                                            Reader_Device.Wiegand_Invert.Clear();

                                        // Each newer feature arrives as its own field: service
                                        // days from 990, time counter mode and door-open duration
                                        // from 1000, and the daylight counting flag from 1025.
                                        if (Device_Rec.Device_Version >= VERSION_990)
                                        {
                                            Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                            Reader_Device.Service_Days.Decode(Buf[0]);
                                            if (Device_Rec.Device_Version >= VERSION_1000)
                                            {
                                                Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                                Reader_Device.Time_Counter_Mode = Global.Veri_Mantiksal(Buf, 0);
                                                Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                                Reader_Device.Door_Open_Remained_Duration = Buf[0];
                                                if (Device_Rec.Device_Version >= VERSION_1025)
                                                {
                                                    Veri_Al(Response.AResponse(this.UniqueId), ref Boyut, ref Poz, ref Buf);
                                                    Reader_Device.No_Daylight_Access_Counting = Global.Veri_Mantiksal(Buf, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the whole reader table as one packet of fixed-width fields with no length
        /// prefixes. It holds an optional PACK_VERSION_1003 header on 962+, a count byte, then per
        /// reader a 30-byte name and version-gated settings in the order Read_Readers expects.
        /// Reader_List must hold at least Max_Reader_Count readers.
        /// </summary>
        public bool Write_Readers(String Source, Int32 Port, Int32 Device_Num, Readers Reader_List)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                Byte[] Buf1 = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                UInt32 Max_Reader_Count;
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_962)
                {
                    Global.AddBytes(ref Buf1, Global.Sayisal_Veri(Const.PACK_VERSION_1003, 4));
                }

                if (Device_Rec.Device_Version >= VERSION_900)
                    Max_Reader_Count = Device_Rec.Reader_Count;
                else
                    Max_Reader_Count = 8;

                Global.AddBytes(ref Buf, Buf1);
                Global.AddByte(ref Buf, (byte)Max_Reader_Count);
                for (int i = 0; i < Max_Reader_Count; i++)
                {
                    // Each name goes into a 30-byte buffer that Global.FillBytes first fills with
                    // 32; the trimmed name, encoded with the default encoding, is then copied over
                    // it from the start.
                    Byte[] Buf2 = new Byte[30];
                    // Pre-900 interlock byte: access-forbidden in bit 0 and, on 865-899, the GDM
                    // interlock in bits 1-2. For example, forbidden with interlock 2 gives 1 | (2
                    // << 1) = 5.
                    int InterlockBytes = 0;
                    if ((Device_Rec.Device_Version >= VERSION_865) && (Device_Rec.Device_Version < VERSION_900))
                        InterlockBytes = InterlockBytes | (Convert.ToByte(Reader_List[i].GDM.Interlock) << 1);

                    InterlockBytes = InterlockBytes | Convert.ToByte(Reader_List[i].Access_Forbidden);

                    Global.FillBytes(Buf2, 32);
                    Global.CopyBytes(Buf2, System.Text.Encoding.Default.GetBytes((Reader_List[i].Name).Trim()));
                    Global.AddBytes(ref Buf, Buf2);
                    if (Device_Rec.Device_Version >= VERSION_900)
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Relay_Duration.Relay, 4));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Relay_Duration.Led_Ok, 2));
                    }
                    else
                    {
                        // Pre-900 layout: a four-byte duration, the SensorE enabled flag (true
                        // unless rssDisable), the interlock byte and the GDM enable flag.
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Relay_Duration.Relay, 4));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Sensors.SensorE.TaskState != Reader.ReaderSensors.ReaderSensorTaskState.rssDisable));
                        Global.AddByte(ref Buf, (byte)InterlockBytes);
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].GDM.Enable));
                    }
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].WorkGroup.Group_Id, 2));
                    if (Device_Rec.Device_Version >= VERSION_900)
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].WorkGroup.Parent_Group_Id, 2));
                    }
                    if (Device_Rec.Device_Version >= VERSION_865)
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Card_Read_Rate, 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Repeated_Card_Duration, 2));
                        if ((Device_Rec.Device_Version >= VERSION_867) && 
                            (Device_Rec.Device_Version < VERSION_900))
                        {
                            Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].GDM.Duration, 2));
                        }
                    }

                    if (Device_Rec.Device_Version >= VERSION_900)
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((long)Reader_List[i].Relays.Encode(), 2, true));

                        if (Device_Rec.Device_Version >= VERSION_910)
                        {
                            Global.AddBytes(ref Buf, Global.Sayisal_Veri((long)Reader_List[i].Interlock_Readers.Encode(), 2, true));
                        }

                        // The bytes from here to the Two_Man_Rule flag form the fixed-offset block
                        // that Read_Readers parses as one field, written in the same order.
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Access_Forbidden));

                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((long)Reader_List[i].Sensors.Sensor1.TaskState, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((long)Reader_List[i].Sensors.Sensor2.TaskState, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((long)Reader_List[i].Sensors.SensorE.TaskState, 1));

                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Sensors.Sensor1.ActiveSignal, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Sensors.Sensor2.ActiveSignal, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Sensors.SensorE.ActiveSignal, 1));

                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Byte)Reader_List[i].Password_Usage));

                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Card_Byte_Direction, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Work_Mode, 1));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].GDM.Enable));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].GDM.Duration, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].CommonWorking, 1));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].GDM.Interlock, 1));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Common_Inclusion));

                        Global.AddBytes(ref Buf, Reader_List[i].Sensors.Encode_NoLogs());

                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Use_Credit));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Two_Man_Rule));
                        if (Device_Rec.Device_Version >= VERSION_950)
                        {
                            Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Encode_Led2_Signals(), 1));
                            Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Led2_Relay_Num, 1));
                            if (Device_Rec.Device_Version >= VERSION_962)
                                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Reader_List[i].Wiegand_Invert.Encode(), 8));
                            if (Device_Rec.Device_Version >= VERSION_990)
                                Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Service_Days.Encode(), 1));
                            if (Device_Rec.Device_Version >= VERSION_1000)
                            {
                                Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].Time_Counter_Mode));
                                Global.AddBytes(ref Buf, Global.Sayisal_Veri((Int16)Reader_List[i].Door_Open_Remained_Duration, 1));
                                if (Device_Rec.Device_Version >= VERSION_1025)
                                    Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Reader_List[i].No_Daylight_Access_Counting));
                            }
                        }
                    }
                }
                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Readerlari_Yaz, Buf,
                    Const.CONNECTION_TIMEOUT, true))
                    return false;
                return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
            }
            return false;
        }



        /// <summary>
        /// Forwards to Device_Lib.Stop_Process for this handle and address.
        /// </summary>
        public bool Stop_Process(String Source, Int32 Port, Int32 Device_Num)
        {
            return Device_Lib.Stop_Process(this.UniqueId, Source, Port, Device_Num);
        }

        /// <summary>
        /// Asks Device_Lib to close this handle's connection; the handle itself stays allocated
        /// until finalization.
        /// </summary>
        public bool Disconnect()
        {
            return Device_Lib.Disconnect(this.UniqueId);
        }

        /// <summary>
        /// Reports Device_Lib's busy state for the given handle. Every command here checks it with
        /// its own UniqueId before sending and gives up at once if busy, rather than waiting.
        /// </summary>
        public bool isBusy(Int32 UniqueId)
        {
            return Device_Lib.isBusy(UniqueId);
        }


        /// <summary>
        /// Sends Cmd_Fabrika_Ayarlari with no payload and returns whether the terminal acknowledged
        /// it.
        /// </summary>
        public bool Manufacture_Settings(String Source, Int32 Port, Int32 Device_Num)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Fabrika_Ayarlari, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// The response timeout goes into Const.CONNECTION_TIMEOUT, a member reached through its
        /// type. It therefore applies to every Devices instance, including the doubled and
        /// quadrupled values used for logs and user batches. The connection timeout goes to
        /// Device_Lib.
        /// </summary>
        public void SetTimeOut(Int32 Max_Connection_TimeOut, Int32 Max_Response_TimeOut)
        {
            Const.CONNECTION_TIMEOUT = Max_Response_TimeOut;
            Device_Lib.SetTimeOut(Max_Connection_TimeOut);
        }


        /// <summary>
        /// From 1001 the packet starts with PACK_VERSION_1001 and three seven-byte groups (enabled
        /// flag, two-byte relay mask, four-byte duration) in the order Emergency, Fire, Alarm, 21
        /// bytes in all. On 1000 a PACK_VERSION_1000 header is followed by three relay masks and
        /// then three durations in the order Fire, Emergency, Alarm, 18 bytes in all.
        /// Sensors.Encode() follows in every case; older firmware gets only that.
        /// </summary>
        public bool Write_Local_Sensor_Settings(String Source, Int32 Port, Int32 Device_Num, LocalSensorSettings Sensors)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_1000)
                {
                    if (Device_Rec.Device_Version >= VERSION_1001)
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Sensors.Triggered_Relays.Emergency.Enabled));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Emergency.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Emergency.Relay_Duration, 4));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Sensors.Triggered_Relays.Fire.Enabled));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Fire.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Fire.Relay_Duration, 4));
                        Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Sensors.Triggered_Relays.Alarm.Enabled));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Alarm.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Alarm.Relay_Duration, 4));
                    }
                    else
                    {
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1000, 4));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Fire.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Emergency.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Alarm.Relays.Encode(), 2));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Fire.Relay_Duration, 4));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Emergency.Relay_Duration, 4));
                        Global.AddBytes(ref Buf, Global.Sayisal_Veri(Sensors.Triggered_Relays.Alarm.Relay_Duration, 4));
                    }
                }

                Global.AddBytes(ref Buf, Sensors.Encode());

                if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Lokal_Sensorleri_Yaz, Buf,
                    Const.CONNECTION_TIMEOUT, true))
                    return false;
                return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
            }
            return false;
        }


        /// <summary>
        /// The request header mirrors the write side. Poz is set to where the triggered-relay block
        /// ends (21 on 1001+, 18 on 1000, 0 before), so Sensors.Decode starts where the Encode
        /// bytes begin in Write_Local_Sensor_Settings.
        /// </summary>
        public bool Read_Local_Sensor_Settings(String Source, Int32 Port, Int32 Device_Num, LocalSensorSettings Sensors)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                int Poz;
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_1000)
                {
					if (Device_Rec.Device_Version >= VERSION_1001)
					{
						Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1001, 4));
					}
					else
					{
						Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1000, 4));
					}
                }

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Lokal_Sensorleri_Oku, Buf,
                    Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Byte[] BBuf = Response.AResponse(this.UniqueId);
                            if (Device_Rec.Device_Version >= VERSION_1000)
                            {
                                if (Device_Rec.Device_Version >= VERSION_1001)
                                {
                                    Poz = 0;
                                    Sensors.Triggered_Relays.Emergency.Enabled = Global.Veri_Mantiksal(BBuf, Poz); Poz = Poz + 1;
                                    Sensors.Triggered_Relays.Emergency.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, Poz, 2)); Poz = Poz + 2;
                                    Sensors.Triggered_Relays.Emergency.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, Poz, 4); Poz = Poz + 4;
                                    Sensors.Triggered_Relays.Fire.Enabled = Global.Veri_Mantiksal(BBuf, Poz); Poz = Poz + 1;
                                    Sensors.Triggered_Relays.Fire.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, Poz, 2)); Poz = Poz + 2;
                                    Sensors.Triggered_Relays.Fire.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, Poz, 4); Poz = Poz + 4;
                                    Sensors.Triggered_Relays.Alarm.Enabled = Global.Veri_Mantiksal(BBuf, Poz); Poz = Poz + 1;
                                    Sensors.Triggered_Relays.Alarm.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, Poz, 2)); Poz = Poz + 2;
                                    Sensors.Triggered_Relays.Alarm.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, Poz, 4); Poz = Poz + 4;
                                }
                                else
                                {
                                    Sensors.Triggered_Relays.Fire.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, 0, 2));
                                    Sensors.Triggered_Relays.Emergency.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, 2, 2));
                                    Sensors.Triggered_Relays.Alarm.Relays.Decode((UInt32)Global.Veri_Sayisal(BBuf, 4, 2));
                                    Sensors.Triggered_Relays.Fire.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, 6, 4);
                                    Sensors.Triggered_Relays.Emergency.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, 10, 4);
                                    Sensors.Triggered_Relays.Alarm.Relay_Duration = (UInt32)Global.Veri_Sayisal(BBuf, 14, 4);

                                    Poz = 18;
                                }
                            }
                            else Poz = 0;

                            Sensors.Decode(Global.GetBytes(BBuf, Poz, BBuf.Length));

                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Sensor_Signals is cleared on entry. Three reply forms are accepted, chosen by firmware
        /// and checked by exact length: 56 bytes on 1002+, 8 on 900-1001 and 4 before 900. Any
        /// other length returns false. On 1002+ the request carries a PACK_VERSION_1000 header.
        /// </summary>
        public bool Read_Sensors(String Source, Int32 Port, Int32 Device_Num, SensorSignals Sensor_Signals)
        {
            bool Success = false;
            Sensor_Signals.Clear();
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_1002)
                {
					Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1000, 4));
                }
                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Sensorleri_Oku, Buf, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                    {
                        if (Device_Rec.Device_Version >= VERSION_900)
                        {
                            if (Device_Rec.Device_Version >= VERSION_1002)
                            {
                                // In the 64-bit state word, bits 63-58 are the global signals,
                                // followed by three bits per reader counting down from bit 57:
                                // reader 0 uses bits 57, 56 and 55, and reader 15 uses 12, 11 and
                                // 10. The other 48 bytes hold one last-event byte per sensor,
                                // three per reader, starting at offset 8.
                                if (Response.Size(this.UniqueId) == 56)
                                {
                                    Byte[] RBuf = Response.AResponse(this.UniqueId);
                                    UInt64 Reg = Global.Veri_Sayisal(RBuf, 0, 8);
                                    Sensor_Signals.EmergencyExit = (((Reg >> 63) & 1) == 1);
                                    Sensor_Signals.Fire = (((Reg >> 62) & 1) == 1);
                                    Sensor_Signals.Alarm = (((Reg >> 61) & 1) == 1);
                                    Sensor_Signals.TamperSwitch = (((Reg >> 60) & 1) == 1);
                                    Sensor_Signals.ExtraSensor1 = (((Reg >> 59) & 1) == 1);
                                    Sensor_Signals.ExtraSensor2 = (((Reg >> 58) & 1) == 1);
                                    int i = 57;
                                    for (int k = 0; k < 16; k++)
                                    {
                                        Sensor_Signals[k].Sensor1 = (((Reg >> i) & 1) == 1); i -= 1;
                                        Sensor_Signals[k].Sensor2 = (((Reg >> i) & 1) == 1); i -= 1;
                                        Sensor_Signals[k].Exit = (((Reg >> i) & 1) == 1); i -= 1;
                                    }
                                    i = 8;
                                    for (int k = 0; k < 16; k++)
                                    {
                                        Sensor_Signals[k].Sensor1_Last_Event = (LogLib.LogEvent)(RBuf[i]); i += 1;
                                        Sensor_Signals[k].Sensor2_Last_Event = (LogLib.LogEvent)(RBuf[i]); i += 1;
                                        Sensor_Signals[k].Exit_Last_Event = (LogLib.LogEvent)(RBuf[i]); i += 1;
                                    }
                                    Success = true;
                                }
                            }
                            else
                                if (Response.Size(this.UniqueId) == 8)
                            {
                                // The 900-1001 form is the same 64-bit state word without the
                                // last-event bytes.
                                UInt64 Reg = Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 8);
                                Sensor_Signals.EmergencyExit = (((Reg >> 63) & 1) == 1);
                                Sensor_Signals.Fire = (((Reg >> 62) & 1) == 1);
                                Sensor_Signals.Alarm = (((Reg >> 61) & 1) == 1);
                                Sensor_Signals.TamperSwitch = (((Reg >> 60) & 1) == 1);
                                Sensor_Signals.ExtraSensor1 = (((Reg >> 59) & 1) == 1);
                                Sensor_Signals.ExtraSensor2 = (((Reg >> 58) & 1) == 1);
                                int i = 57;
                                for (int k = 0; k < 16; k++)
                                {
                                    Sensor_Signals[k].Sensor1 = (((Reg >> i) & 1) == 1); i -= 1;
                                    Sensor_Signals[k].Sensor2 = (((Reg >> i) & 1) == 1); i -= 1;
                                    Sensor_Signals[k].Exit = (((Reg >> i) & 1) == 1); i -= 1;
                                }
                                Success = true;
                            }
                        }
                        else
                            if (Response.Size(this.UniqueId) == 4)
                        {
                            // The pre-900 word holds the global signals in bits 29-24 and eight
                            // readers below them. Reader k uses bits (7 - k) × 3 + 2, + 1 and + 0,
                            // so reader 0 takes bits 23-21 and reader 7 takes bits 2-0.
                            UInt32 Reg = (UInt32)Global.Veri_Sayisal(Response.AResponse(this.UniqueId), 0, 4);
                            Sensor_Signals.EmergencyExit = (((Reg >> 29) & 1) == 1);
                            Sensor_Signals.Fire = (((Reg >> 28) & 1) == 1);
                            Sensor_Signals.Alarm = (((Reg >> 27) & 1) == 1);
                            Sensor_Signals.TamperSwitch = (((Reg >> 26) & 1) == 1);
                            Sensor_Signals.ExtraSensor1 = (((Reg >> 25) & 1) == 1);
                            Sensor_Signals.ExtraSensor2 = (((Reg >> 24) & 1) == 1);
                            for (int k = 0; k < 8; k++)
                            {
                                int i = (7 - k) * 3;
                                Sensor_Signals[k].Sensor1 = (((Reg >> (i + 2)) & 1) == 1);
                                Sensor_Signals[k].Sensor2 = (((Reg >> (i + 1)) & 1) == 1);
                                Sensor_Signals[k].Exit = (((Reg >> (i + 0)) & 1) == 1);
                            }
                            Success = true;
                        }
                    }
            }
            return Success;
        }


        /// <summary>
        /// Same 4-or-8-byte decoding as Read_User_Count. A reply of any other length returns true
        /// and leaves Capacity unchanged.
        /// </summary>
        public bool Read_User_Capacity(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Capacity)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Kullanici_Kapasitesi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            if (Response.Size(this.UniqueId) == 4)
                                Capacity = BitConverter.ToUInt32(Response.AResponse(this.UniqueId), 0);
                            else
                                if (Response.Size(this.UniqueId) == 8)
                                    Capacity = BitConverter.ToUInt64(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }


        /// <summary>
        /// Same decoding as Read_User_Capacity, using the log capacity command.
        /// </summary>
        public bool Read_Log_Capacity(String Source, Int32 Port, Int32 Device_Num, ref UInt64 Capacity)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Log_Kapasitesi, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            if (Response.Size(this.UniqueId) == 4)
                                Capacity = BitConverter.ToUInt32(Response.AResponse(this.UniqueId), 0);
                            else
                                if (Response.Size(this.UniqueId) == 8)
                                    Capacity = BitConverter.ToUInt64(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }



        /// <summary>
        /// Uses its own command; the option word also carries a Daylight_Saving_Time bit. Failure
        /// resets Enable to false.
        /// </summary>
        public bool Read_Daylight_Saving_Time(String Source, Int32 Port, Int32 Device_Num, ref Boolean Enable)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Yaz_Saati_Uygulamasi_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Enable = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            Enable = false;
            return false;
        }

        /// <summary>
        /// Sends the flag with Cmd_Yaz_Saati_Uygulamasi_Yaz and reports the Cmd_Tamam test.
        /// </summary>
        public bool Write_Daylight_Saving_Time(String Source, Int32 Port, Int32 Device_Num, Boolean Enable)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Yaz_Saati_Uygulamasi_Yaz, Global.Mantiksal_Veri(Enable), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }


        /// <summary>
        /// Same pattern as Read_Daylight_Saving_Time; the option word also has a TimeSync_Mode bit.
        /// </summary>
        public bool Read_TimeSync_Mode(String Source, Int32 Port, Int32 Device_Num, ref Boolean Enable)
        {
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Saat_Esitleme_Modu_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Enable = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            Enable = false;
            return false;
        }

        public bool Write_TimeSync_Mode(String Source, Int32 Port, Int32 Device_Num, Boolean Enable)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Saat_Esitleme_Modu_Yaz, Global.Mantiksal_Veri(Enable), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }



        /// <summary>
        /// The out value is set to false before any exchange, so every failure path reports false.
        /// </summary>
        public bool Read_Ethernet_Read_Card_Mode(String Source, Int32 Port, Int32 Device_Num, out Boolean AEthernet_Read_Card_Mode)
        {
            AEthernet_Read_Card_Mode = false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Ethernet_Read_Card_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            AEthernet_Read_Card_Mode = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }

        public bool Write_Ethernet_Read_Card_Mode(String Source, Int32 Port, Int32 Device_Num, Boolean AEthernet_Read_Card_Mode)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Ethernet_Read_Card_Yaz, Global.Mantiksal_Veri(AEthernet_Read_Card_Mode), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }



        /// <summary>
        /// Same pattern as Read_Ethernet_Read_Card_Mode; Enable is false on every failure path.
        /// </summary>
        public bool Read_Access_Control_Status(String Source, Int32 Port, Int32 Device_Num, out Boolean Enable)
        {
            Enable = false;
            if (!isBusy(this.UniqueId))
            {
                if (!__Read_Device_Capacity(Source, Port, Device_Num))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Control_Status_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Enable = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                            return true;
                        }
            }
            return false;
        }

        public bool Write_Access_Control_Status(String Source, Int32 Port, Int32 Device_Num, Boolean Enable)
        {
            if (isBusy(this.UniqueId)) return false;
            if (!__Read_Device_Capacity(Source, Port, Device_Num))
                return false;

            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Access_Control_Status_Yaz, Global.Mantiksal_Veri(Enable), Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }



        /// <summary>
        /// From 1001 the request carries PACK_VERSION_1002. Network_Settings.Decode receives the
        /// whole reply together with Device_Rec, so it can choose the layout for this firmware.
        /// </summary>
        public bool Read_Network_Settings(String Source, Int32 Port, Int32 Device_Num, NetworkSettings Network_Settings)
        {
            if (!isBusy(this.UniqueId))
            {
                Byte[] Buf = new Byte[0];
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Rec.Device_Version >= VERSION_1001)
                {
                    Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1002, 4));
                }

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Network_Settings_Oku, Buf, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if (Response.Size(this.UniqueId) > 0)
                        {
                            Network_Settings.Decode(Response.AResponse(this.UniqueId), Device_Rec);
                            return true;
                        }
            }
            return false;
        }

        /// <summary>
        /// The encoded settings, header included, must not exceed 4000 bytes; a longer packet
        /// returns false without sending.
        /// </summary>
        public bool Write_Network_Settings(String Source, Int32 Port, Int32 Device_Num, NetworkSettings Network_Settings)
        {
            if (isBusy(this.UniqueId)) return false;

            Byte[] Buf = new Byte[0];
            ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
            if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                return false;

            if (Device_Rec.Device_Version >= VERSION_1001)
            {
                Global.AddBytes(ref Buf, Global.Sayisal_Veri(Const.PACK_VERSION_1002, 4));
            }
            Global.AddBytes(ref Buf, Network_Settings.Encode(Device_Rec));

            if (Buf.Length > 4000)
                return false;
            if (!Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Network_Settings_Yaz, Buf, Const.CONNECTION_TIMEOUT, true))
                return false;
            return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
        }



        /// <summary>
        /// Needs firmware 900+ and a reply of at least Group_Access_Zones_Size bytes. Byte 0 is the
        /// enable flag, and zone i takes Group_Access_Zone_Size bytes starting at 1 + i × that
        /// size, so zone 2 of 10-byte zones is bytes 21-30. The zone count comes from Group_Zones,
        /// and any exception while decoding becomes false.
        /// </summary>
        public bool Read_Group_Access_Zones(String Source, Int32 Port, Int32 Device_Num, AccessZonesLib.GroupAccessZones Group_Zones)
        {
            if (!isBusy(this.UniqueId))
            {
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (!__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    return false;

                if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Group_Access_Zones_Oku, null, Const.CONNECTION_TIMEOUT, true))
                    if (Response.Cmd(this.UniqueId) == Command.Cmd_Tamam)
                        if ((Device_Rec.Device_Version >= VERSION_900) &&
                            (Response.Size(this.UniqueId) >= Device_Rec.Group_Access_Zones_Size))
                        {
                            try
                            {
                                Group_Zones.Enable = Global.Veri_Mantiksal(Response.AResponse(this.UniqueId), 0);
                                int P = 1;
                                for (int i = 0; i < Group_Zones.AccessZonesCount(); i++)
                                {
                                    Group_Zones[i].Decode(Global.GetBytes(Response.AResponse(this.UniqueId), P, (int)Device_Rec.Group_Access_Zone_Size));
                                    P+=(int)Device_Rec.Group_Access_Zone_Size;
                                }
                                return true;
                            }
                            catch
                            {
                            }
                        }
            }
            return false;
        }

        /// <summary>
        /// Builds the layout the reader expects: the enable flag followed by each zone's Encode
        /// output. Firmware before 900 returns false without sending, and an exception during
        /// encoding also returns false.
        /// </summary>
        public bool Write_Group_Access_Zones(String Source, Int32 Port, Int32 Device_Num, AccessZonesLib.GroupAccessZones Group_Zones)
        {
            if (!isBusy(this.UniqueId))
            {
                ReadDeviceIdRec Device_Rec = new ReadDeviceIdRec();
                if (__Read_Device_Capacity(Source, Port, Device_Num, Device_Rec))
                    if (Device_Rec.Device_Version >= VERSION_900)
                    {
                        try
                        {
                            Byte[] Buf = new Byte[0];
                            Global.AddBytes(ref Buf, Global.Mantiksal_Veri(Group_Zones.Enable));
                            for (int i = 0; i < Group_Zones.AccessZonesCount(); i++)
                            {
                                Global.AddBytes(ref Buf, Group_Zones[i].Encode());
                            }
                            if (Device_Lib.Send_Bytes(this.UniqueId, Source, Port, Device_Num, Command.Cmd_Group_Access_Zones_Yaz, Buf, Const.CONNECTION_TIMEOUT, true))
                                return Response.Cmd(this.UniqueId) == Command.Cmd_Tamam;
                        }
                        catch
                        {
                        }
                    }
            }
            return false;
        }

        /// <summary>
        /// Wraps Device_Lib.Decode_Lifetime. On success both dates are built with seconds set to 0;
        /// on failure both become 1 January of year 1 and false is returned.
        /// </summary>
        public static bool Decode_Lifetime(Byte[] Src, out DateTime BeginLifeTime, out DateTime EndLifeTime,
            out Int32 AccessNumber, out Int32 AccessCount)
        {
            int Yil, Ay, Gun, Saat, Dakika, Saat2, Dakika2, Yil2, Ay2, Gun2;
            if (Device_Lib.Decode_Lifetime(Src, out Yil, out Ay, out Gun, out Saat, out Dakika, out Yil2, out Ay2, out Gun2, out Saat2, out Dakika2, out AccessNumber, out AccessCount))
            {
                BeginLifeTime = new DateTime(Yil, Ay, Gun, Saat, Dakika, 0);
                EndLifeTime = new DateTime(Yil2, Ay2, Gun2, Saat2, Dakika2, 0);
                return true;
            }
            else
            {
                BeginLifeTime = new DateTime(0001, 1, 1, 0, 0, 0);
                EndLifeTime = new DateTime(0001, 1, 1, 0, 0, 0);
                return false;
            }
        }

        /// <summary>
        /// Forwards to Device_Lib.Encode_Lifetime, which fills Dst.
        /// </summary>
        public static bool Encode_Lifetime(ref Byte[] Dst, DateTime BeginLifeTime, DateTime EndLifeTime,
            int AccessLimit, int AccessCount)
        {
            return Device_Lib.Encode_Lifetime(ref Dst, BeginLifeTime, EndLifeTime, AccessLimit, AccessCount);
        }

        /// <summary>
        /// Static wrapper over Device_Lib.Encode_DateTime. Write_Device_Options calls it with both
        /// flags true for the eleven-bit restart time.
        /// </summary>
        public static bool   Encode_DateTime(out UInt32 TimeValue, bool TimeValueTypeisMin, bool TimeValueTypeisTime, DateTime ADateTime)
        {
            return Device_Lib.Encode_DateTime(out TimeValue, TimeValueTypeisMin, TimeValueTypeisTime, ADateTime);
        }

        /// <summary>
        /// Static wrapper over Device_Lib.Decode_DateTime. Within this class, type code 1 is used
        /// for option restart times, and codes 0 or 2 for log times.
        /// </summary>
        public static bool Decode_DateTime(UInt64 TimeValue, UInt32 TimeType_Sec_Min_MSec, out DateTime ADateTime)
        {
            return Device_Lib.Decode_DateTime(TimeValue, TimeType_Sec_Min_MSec, out ADateTime);
        }
    }
}
