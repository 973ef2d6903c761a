/*
 * Button handlers of the demo form that each send one read or write to a device through Dvcs,
 * using the form's shared Source, Port and Device_Num, then report the outcome in the message area
 * after Clear_Message. A second path runs through the live monitor: Online_Click creates a
 * Monitoring object and starts it with OnReadCard as the callback. OnReadCard moves each log onto
 * the UI thread, appends it to Log_List through Log_To_List and, for successful accesses, sends a
 * screen message and relay trigger back with Monitor.Response. The Monitor field is shared by the
 * Online, Stop, Open_Relay and Get_Connections handlers, and all but Online check it for null
 * first. Most write handlers send values fixed in code, while Log_Rollforward parses its count
 * from a text box and Open_Relay takes the device IP from one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZenroVia;

namespace Panel_Demo
{
    public partial class Form1 : Form
    {
#region Form1

        /// <summary>
        /// Sends the fixed mode value below to the device at Source, Port and Device_Num; nothing
        /// is read from the form, so changing the mode means editing that local.
        /// </summary>
        private void Write_Ethernet_Read_Card_Mode_Click(object sender, EventArgs e)
        {
            bool Ethernet_Read_Card_Mode = false; // WieGand tipi UART de okunabilir, Ethernet kart okumanın açılmasını istemiyorsanız false giriniz.

            Clear_Message();
            if (Dvcs.Write_Ethernet_Read_Card_Mode(Source, Port, Device_Num, Ethernet_Read_Card_Mode))
                Show_Message(Socket_Info() + " = Ethernetten kart okuma modu değiştirildi.");
            else
                Show_Message(Socket_Info() + " Hata: Ethernetten kart okuma modu değiştirilemedi!");
        }

        // Bundan sonra seçilen Default_Key geçerlidir.
        private void Write_Default_Key_Click(object sender, EventArgs e)
        {
            // The key bytes are fixed in code, and on success this same array is shown as hex
            // through Global.ToHex, so the message reports what was sent, not a value read back
            // from the device.
            Byte[] Default_Key = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            Clear_Message();
            if (Dvcs.Write_Default_Key(Source, Port, Device_Num, Default_Key))
                Show_Message("Yeni Key: " + Global.ToHex(Default_Key));
            else
                Show_Message(Socket_Info() + "  Hata: Default key yazılamadı!");
        }


        /// <summary>
        /// Unlike the other Dvcs calls here it passes no Source, Port or Device_Num, so it acts on
        /// whatever connection Dvcs itself holds.
        /// </summary>
        private void Disconnect_Click(object sender, EventArgs e)
        {
            Clear_Message();
            if (Dvcs.Disconnect())
                Show_Message(Socket_Info() + " Bağlantı kapatıldı.");
            else
                Show_Message(Socket_Info() + " Disconnect işlemi başarısız!");
        }

        /// <summary>
        /// Appends one row per log. The first column is the row count taken before the add, so rows
        /// are numbered from 0: an empty list gives "0", the next row "1". Subitems are added in a
        /// fixed order that must match Log_List's columns: source, device id, device number,
        /// reader, card, an empty credit column, password, time and event text.
        /// </summary>
        private void Log_To_List(MonitorLog Log)
        {
            try
            {
                ListViewItem List_Item = Log_List.Items.Add(Log_List.Items.Count.ToString());
                List_Item.SubItems.Add(Log.Source);
                List_Item.SubItems.Add(Log.Device_Id.ToString());
                List_Item.SubItems.Add(Log.Device_Num.ToString());
                List_Item.SubItems.Add(Log.Reader.ToString());
                // A log whose card equals Dvcs.Empty_Card_Num() carries no card, so it is labelled
                // as an event instead of being shown as a hex card number.
                if (Log.Card_Info == Dvcs.Empty_Card_Num())
                    List_Item.SubItems.Add("Olay");
                else
                    List_Item.SubItems.Add("0x" + Global.Dec64ToHex(Log.Card_Info, 16));
                // The blank entry keeps the later columns in place even though no credit value is
                // filled in.
                List_Item.SubItems.Add(""); // Credit
                List_Item.SubItems.Add(Log.Password.ToString());
                List_Item.SubItems.Add(Log.Time.ToString());
                List_Item.SubItems.Add(Log.EventToString());
            }
            finally
            {
                // Running in finally refreshes the count box even if an Add throws, so it still
                // shows the rows added before the failure while the exception goes on to the
                // caller.
                Edit_Log_Count.Text = Log_List.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Callback handed to Monitor.Start in Online_Click, so it can be called on the monitor's
        /// thread at any time while the monitor runs.
        /// </summary>
        private void OnReadCard(MonitorLog Log)
        {
            // The monitor calls this on its own thread; the work is done on the form's thread.
            if (InvokeRequired)
            {
                // Invoke is synchronous: the monitor's thread waits while this same method runs
                // again on the UI thread, where InvokeRequired is false, so both the list update
                // and Monitor.Response happen on the UI thread.
                Invoke(new Monitoring.EventHandlerReadCard(OnReadCard), Log);
                // Returning here keeps the monitor-thread pass from touching the list a second
                // time after the UI-thread pass has finished.
                return;
            }
            Log_To_List(Log); // Monitör 

            // Only AccessSuccessful events are answered with a screen message and relay
            // trigger. Every other event is listed on the monitor and gets no response.
            if (Log.Log_Event == LogLib.LogEvent.AccessSuccessful)
            {
                // A fresh MessageInfo per event, so no setting from one response carries into the
                // next.
                MessageInfo Msg_Info = new MessageInfo();

                // Begin: Set device screen information
                Msg_Info.Clear_Screen = true;
                Msg_Info.Duration = 5; // sec
                Msg_Info.Background_Color = 0xEF00;
                Msg_Info.Icon.Icon = IconType.Ok;
                Msg_Info.Icon.X = 72;
                Msg_Info.Icon.Y = 30;
                Msg_Info.Text.Msg = "İşlem Başarılı Geçiş Yapabilirsiniz";
                Msg_Info.Text.X = 0;
                Msg_Info.Text.Y = 150;
                Msg_Info.Text.Alignment = TFTTextAlignment.LineCenter;
                Msg_Info.Text.Font_Size = 28;
                Msg_Info.Text.Font_Color = 0xFF0000;
                // Copies the screen background assigned above; it must stay after that assignment,
                // otherwise it would copy whatever value the field held before.
                Msg_Info.Text.Background_Color = Msg_Info.Background_Color;
                Msg_Info.Text.Transparent = false;
                // End: Set device screen information

                // Begin: Set device trigger information
                Msg_Info.Trigger_Info.Relay_Duration = 250; // ms
                // The 5000 ms LED time matches the 5 s screen duration set above, while the relay
                // pulse is much shorter at 250 ms.
                Msg_Info.Trigger_Info.Led_Ok_Duration = 5000; // ms
                // Reader is treated as one-based here: a card read on reader 1 sets Relays[0],
                // reader 2 sets Relays[1].
                Msg_Info.Trigger_Info.Relays[Log.Reader - 1] = true; // Kart okunan reader'in rölesini tetikle
                // Index 4 is set on every successful access, whichever reader the card came from.
                Msg_Info.Trigger_Info.Relays[4] = true;
                // The same reader number as used for the relay index, passed as a 16-bit value.
                Msg_Info.Trigger_Info.Reader_Num = (UInt16)Log.Reader; // Kartın okunduğu okuyucu
                Msg_Info.Trigger_Info.Sound_Type = SoundType.CardOk; // Cihazın ses tipini seç
                // End: Set device trigger information

                Monitor.Response(Log.Source, Log.Device_Num, Msg_Info); // Cihaz geçiş için ekranda bilgilendirilir.
            }
        }

        /// <summary>
        /// Each press builds a new Monitoring object. Because this button disables itself and only
        /// Stop_Click enables it again, a second Start is not reachable from the buttons until Stop
        /// has been pressed.
        /// </summary>
        private void Online_Click(object sender, EventArgs e)
        {
            // OnReadCard is called by the monitor and not from the UI thread; it hands its work to
            // the UI thread with Invoke. The cross-thread check is turned off as before.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Clearing first also restarts the row numbering in Log_To_List at 0.
            Log_List.Items.Clear();
            Monitor = new ZenroVia.Monitoring();
            // From this call on, OnReadCard may run for each log the monitor receives on Port.
            Monitor.Start(Port, 0, new Monitoring.EventHandlerReadCard(this.OnReadCard), IntPtr.Zero);
            Online.Enabled = false;
            Stop.Enabled = true;
        }

        /// <summary>
        /// Monitor.Stop is called only when a monitor exists, but the buttons are reset either way.
        /// Monitor stays assigned after Stop, so Open_Relay and Get_Connections still pass their
        /// null checks on a stopped monitor.
        /// </summary>
        private void Stop_Click(object sender, EventArgs e)
        {
            if (Monitor != null)
                Monitor.Stop();
            Online.Enabled = true;
            Stop.Enabled = false;
        }

        /// <summary>
        /// Acts only when a monitor exists and it reports the IP typed in Monitor_Device_IP as
        /// connected; otherwise the click does nothing and shows no message.
        /// </summary>
        private void Open_Relay_Click(object sender, EventArgs e)
        {
            if (Monitor != null)
                if (Monitor.Connected(Monitor_Device_IP.Text))
                {
                    // Duration is the relay time and After_Duration the Led_Ok time, both in
                    // milliseconds.
                    const UInt32 Duration = 100;
                    const UInt32 After_Duration = 1000;
                    // The same Device_Num field used by the Dvcs calls is sent with this relay
                    // request.
                    const Int32 Relay_Num = 1;
                    // Ekleme varsa relay_num Device I için 2,3 veya 4 yapılabilir. Ekleme yoksa ürünün geri kalan kısmı 1 olarak gerçekleşir.
                    // Device III için 1..4, Device II için 1 
                    Monitor.OpenRelay(Monitor_Device_IP.Text, Device_Num, Duration, After_Duration, Relay_Num);
                }
        }

        /// <summary>
        /// Asks the monitor to fill the list passed in, then shows each entry on its own line. With
        /// no monitor, the message area is neither cleared nor written.
        /// </summary>
        private void Get_Connections_Click(object sender, EventArgs e)
        {
            if (Monitor != null)
            {
                ConnectionDeviceList Connections = new ConnectionDeviceList();
                Monitor.Get_Connections(Connections);

                // Cleared after the query, so an empty connection list leaves the message area
                // blank.
                Clear_Message();
                for (Int32 I = 0; I < Connections.Count(); I++)
                    Show_Message(Connections[I]);
            }
        }

        /// <summary>
        /// The two bool constants let the switch cases read as names; together they cover both bool
        /// values, so a successful read always prints one of the two messages.
        /// </summary>
        private void Btn_Read_Access_Control_Status_Click(object sender, EventArgs e)
        {
            const bool Active = true;
            const bool Inactive = false;

            Clear_Message();
            bool Access_Control = false;
            // Access_Control is used only when the call returns true; on failure the switch is
            // skipped and the error is shown instead.
            if (Dvcs.Read_Access_Control_Status(Source, Port, Device_Num, out Access_Control))
                switch (Access_Control)
                {
                    case Inactive:
                        Show_Message(Socket_Info() + " = Yetkilendirme özelliği devre dışı");
                        break;
                    case Active:
                        Show_Message(Socket_Info() + " = Yetkilendirme özelliği etkin");
                        break;
                }
            else
                Show_Message(Socket_Info() + " Hata: Yetkilendirme özelliği okunamadı!");
        }

        /// <summary>
        /// Writes a fixed true and, on success, hands over to the read handler so the message shows
        /// the value read back from the device rather than the value sent.
        /// </summary>
        private void Btn_Write_Access_Control_Status_Click(object sender, EventArgs e)
        {
            bool Access_Control = true;

            Clear_Message();
            if (Dvcs.Write_Access_Control_Status(Source, Port, Device_Num, Access_Control))
            {
                // The read handler calls Clear_Message again, so only its result stays on screen.
                Btn_Read_Access_Control_Status_Click(sender, e);
            }
            else
                Show_Message(Socket_Info() + " Hata: Yetkilendirme özelliği değiştirilemedi!");
        }

        /// <summary>
        /// The empty NetworkSettings is passed to the read call and its fields are printed
        /// afterwards, so the call fills this object; the labels are padded so the values line up.
        /// </summary>
        private void Btn_Read_Network_Settings_Click(object sender, EventArgs e)
        {
            NetworkSettings Network_Settings = new NetworkSettings();

            Clear_Message();
            if (Dvcs.Read_Network_Settings(Source, Port, Device_Num, Network_Settings))
            {
                Show_Message("Device_IP       : " + Network_Settings.Device_IP);
                Show_Message("Subnet_Mask     : " + Network_Settings.Subnet_Mask);
                Show_Message("Default_Gateway : " + Network_Settings.Default_Gateway);
                Show_Message("DNS1            : " + Network_Settings.DNS1);
                Show_Message("DNS2            : " + Network_Settings.DNS2);
                Show_Message("Server_IP       : " + Network_Settings.Server_IP);
                Show_Message("Server_Port     : " + Network_Settings.Server_Port.ToString());
                Show_Message("Listen_Port     : " + Network_Settings.Listen_Port.ToString());
                Show_Message("Client          : " + Network_Settings.Client.ToString());
                Show_Message("DHCP_Enable     : " + Network_Settings.DHCP_Enable.ToString());
                Show_Message("Web_Request     : " + Network_Settings.Web_Request.ToString());
                Show_Message("Keep_Alive      : " + Network_Settings.Keep_Alive.ToString());
                Show_Message("Time_Out        : " + Network_Settings.Time_Out.ToString());
                Show_Message("Domain_Name     : " + Network_Settings.Domain_Name);
                Show_Message("File_Path       : " + Network_Settings.File_Path);
                Show_Message("TCP_MTU         : " + Network_Settings.TCP_MTU.ToString());
                Show_Message("Method          : " + Network_Settings.Method.ToString());
                Show_Message("Form_Data_Type  : " + Network_Settings.Form_Data_Type.ToString());
                Show_Message("NTP Server_Name : " + Network_Settings.NTP.Server_Name);
                Show_Message("NTP Server_IP   : " + Network_Settings.NTP.Server_IP);
                Show_Message("NTP Server_Port : " + Network_Settings.NTP.Server_Port.ToString());
                Show_Message("NTP RequestTime : " + Network_Settings.NTP.RequestTime.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Ağ ayarları okunamadı!");
        }

        /// <summary>
        /// Builds a whole settings object from constants and writes it in one call without reading
        /// the device first, so no current device value is carried into the object sent.
        /// </summary>
        private void Write_Network_Settings_Click(object sender, EventArgs e)
        {
            NetworkSettings Network_Settings = new NetworkSettings();

            Clear_Message();
            // Device_IP and Listen_Port come from Default_Source and Default_Port, not from the
            // Source and Port used to reach the device, so after a successful write the device may
            // answer only at those defaults.
            Network_Settings.Device_IP = Default_Source;
            Network_Settings.Subnet_Mask = "255.255.255.0";
            Network_Settings.Default_Gateway = "192.168.1.1";
            Network_Settings.DNS1 = "192.168.1.1";
            Network_Settings.DNS2 = "0.0.0.0";
            Network_Settings.Server_IP = "192.168.1.5";
            Network_Settings.Server_Port = 80;
            Network_Settings.Listen_Port = Default_Port;
            Network_Settings.Client = true; // Client
            Network_Settings.DHCP_Enable = false; // DHCP_Enable Aktif / Pasif
            Network_Settings.Web_Request = true;
            Network_Settings.Keep_Alive = true;
            Network_Settings.Time_Out = 5;
            Network_Settings.Domain_Name = "www.torvitra.com.tr";
            Network_Settings.File_Path = "WebAccess/WebAccess.php";
            Network_Settings.TCP_MTU = 1365;
            Network_Settings.Method = HTTPMethod.Post;
            Network_Settings.Form_Data_Type = HTTPFormDataType.UrlEncoded;
            Network_Settings.NTP.Server_Name = "tr.pool.ntp.org";
            Network_Settings.NTP.Server_IP = "0.0.0.0";
            Network_Settings.NTP.Server_Port = 123;
            Network_Settings.NTP.RequestTime = 60;
            if (Dvcs.Write_Network_Settings(Source, Port, Device_Num, Network_Settings))
                Show_Message(Socket_Info() + " Ağ ayarları başarıyla cihaza yazıldı.");
            else
                Show_Message(Socket_Info() + " Hata: Ağ ayarları cihaza yazılamadı!");
        }

        /// <summary>
        /// Both passwords are fixed in the locals above; on success the new one is echoed in
        /// quotes.
        /// </summary>
        private void Change_Password_Click(object sender, EventArgs e)
        {
            String Old_Password = ""; // Cihazın eski şifresi.
            String New_Password = ""; // Cihazın yeni şifresi.

            Clear_Message();
            if (Dvcs.Change_Password(Source, Port, Device_Num, Old_Password, New_Password))
                Show_Message(Socket_Info() + " = Cihazın yeni şifresi \"" + New_Password + "\"");
            else
                Show_Message(Socket_Info() + " Hata: Cihaz şifresi değiştirilemedi!");
        }

        /// <summary>
        /// Passes an empty options object that the read call fills, then prints each field on its
        /// own indented line.
        /// </summary>
        private void Read_Device_Options_Click(object sender, EventArgs e)
        {
            Devices.DeviceOptions Device_Options = new Devices.DeviceOptions();

            Clear_Message();
            if (Dvcs.Read_Device_Options(Source, Port, Device_Num, Device_Options))
            {
                Show_Message("-> Cihaz Tercihleri");
                Show_Message("   - Daylight_Saving_Time  : " + Device_Options.Daylight_Saving_Time.ToString());
                Show_Message("   - TimeSync_Mode         : " + Device_Options.TimeSync_Mode.ToString());
                Show_Message("   - Web_Request           : " + Device_Options.Web_Request.ToString());
                Show_Message("   - Restart_Time          : " + Device_Options.Restart_Time.ToString());
                Show_Message("   - Access_Control        : " + Device_Options.Access_Control.ToString());
                Show_Message("   - Crypto_Web_Request    : " + Device_Options.Crypto_Web_Request.ToString());
                Show_Message("   - Crypto_Comm           : " + Device_Options.Crypto_Comm.ToString());
                Show_Message("   - Card_Data_Read_Enable : " + Device_Options.Card_Data_Read_Enable.ToString());
                Show_Message("   - Device Language       : " + Device_Options.Language.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Cihaz tercihleri okunamadı!");
        }
        /// <summary>
        /// Read, change, write: the current options are read first so every field not set here is
        /// written back as read. If the read fails nothing is written, and only Access_Control,
        /// Crypto_Comm and Restart_Time are changed.
        /// </summary>
        private void Write_Device_Options_Click(object sender, EventArgs e)
        {
            const bool Access_Control = true;
            Devices.DeviceOptions Device_Options = new Devices.DeviceOptions();

            Clear_Message();
            if (Dvcs.Read_Device_Options(Source, Port, Device_Num, Device_Options))
            {
                Device_Options.Access_Control = Access_Control;
                Device_Options.Crypto_Comm = false;
                Device_Options.Restart_Time = new DateTime(2000, 1, 1, 0, 0, 0);

                if (Dvcs.Write_Device_Options(Source, Port, Device_Num, Device_Options))
                    Show_Message(Socket_Info() + " = Cihaz tercihleri başarıyla değiştirildi.");
                else
                    Show_Message(Socket_Info() + " Hata: Cihaz tercihleri değiştirilemedi!");
            }
            else
                Show_Message(Socket_Info() + " Hata: Cihaz tercihleri okunamadı!");
        }

        /// <summary>
        /// All seven settings come back through out parameters; the initial values only satisfy the
        /// compiler and are printed only when the call succeeds.
        /// </summary>
        private void Read_Mifare_Card_Settings_Click(object sender, EventArgs e)
        {
            Clear_Message();
            UInt32 Desfire_App_Id = 0;
            Byte Data_File_No = 0, Data_Sector_No = 0, Credit_File_No = 0, Credit_Sector_No = 0;
            DESFireRandomIdCardReadType DesfireRandomIdCardReadType = default(DESFireRandomIdCardReadType);
            bool CreditCard = false;
            if (Dvcs.Read_Mifare_Card_Settings(Source, Port, Device_Num, out Desfire_App_Id, out Data_File_No, out Data_Sector_No, out Credit_File_No, out Credit_Sector_No, out DesfireRandomIdCardReadType, out CreditCard))
            {
                Show_Message("-> Mifare Kart Ayarları:");
                // "X" + 6 builds the format "X6": uppercase hex padded to at least six digits, so
                // 0x201F03 from the write handler prints as 201F03 and 0x1F as 00001F.
                Show_Message("   - DESFire App_Id                  : " + Desfire_App_Id.ToString("X" + 6));
                Show_Message("   - Data File_No                    : " + Data_File_No.ToString());
                Show_Message("   - Data Sector_No                  : " + Data_Sector_No.ToString());
                Show_Message("   - Credit File No                  : " + Credit_File_No.ToString());
                Show_Message("   - Credit Sector_No                : " + Credit_Sector_No.ToString());
                Show_Message("   - DESFire RandomId Card Read Type : " + DesfireRandomIdCardReadType.ToString());
                Show_Message("   - Credit_Card                     : " + CreditCard.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Mifare kart ayarları okunamadı!");
        }
        /// <summary>
        /// Every card setting is fixed in code and all are sent together in one call.
        /// </summary>
        private void Write_Mifare_Card_Settings_Click(object sender, EventArgs e)
        {
            Clear_Message();
            UInt32 Desfire_App_Id = 0x201F03;
            Byte Data_File_No = 5;
            Byte Data_Sector_No = 3;
            Byte Credit_File_No = 1;
            Byte Credit_Sector_No = 0;
            DESFireRandomIdCardReadType DesfireRandomIdCardReadType = DESFireRandomIdCardReadType.Auto;
            bool CreditCard = false;
            if (Dvcs.Write_Mifare_Card_Settings(Source, Port, Device_Num, Desfire_App_Id, Data_File_No, Data_Sector_No, Credit_File_No, Credit_Sector_No, DesfireRandomIdCardReadType, CreditCard))
            {
                Show_Message(Socket_Info() + " = Mifare kart ayarları değiştirildi.");
            }
            else
                Show_Message(Socket_Info() + " Hata: Mifare kart ayarları değiştirilemedi!");
        }

        /// <summary>
        /// Crypto_Comm is passed by ref, so the false set here is its starting value, but the
        /// message is built from it only when the call succeeds.
        /// </summary>
        private void Read_Crypto_Comm_Click(object sender, EventArgs e)
        {
            bool Crypto_Comm = false;

            Clear_Message();
            if (Dvcs.Read_Crypto_Comm(Source, Port, Device_Num, ref Crypto_Comm))
            {
                Show_Message(Socket_Info() + " = " + (Crypto_Comm ? "Kriptolu çalışma özelliği etkin" : "Kriptolu çalışma özelliği devredışı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Kriptolu çalışma özelliği okunamadı!");
        }
        /// <summary>
        /// The message text is picked from the value sent, so it reports what was requested, not a
        /// value read back.
        /// </summary>
        private void Write_Crypto_Comm_Click(object sender, EventArgs e)
        {
            bool Crypto_Comm = false;

            Clear_Message();
            if (Dvcs.Write_Crypto_Comm(Source, Port, Device_Num, Crypto_Comm))
            {
                Show_Message(Socket_Info() + " = " + (Crypto_Comm ? "Kriptolu çalışma özelliği etkinleştirildi" : "Kriptolu çalışma özelliği devredışı bırakıldı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Kriptolu çalışma özelliği değiştirilemedi!");
        }

        /// <summary>
        /// The raw number is printed with no unit conversion; going by the write handler's comment,
        /// the value is in milliseconds.
        /// </summary>
        private void Read_Local_Sensor_Sensibility_Click(object sender, EventArgs e)
        {
            UInt32 Sensor_Sensibility = 0;

            Clear_Message();
            if (Dvcs.Read_Local_Sensor_Sensibility(Source, Port, Device_Num, ref Sensor_Sensibility))
            {
                Show_Message(Socket_Info() + " = Local Sensor Sensibility değeri " + Sensor_Sensibility.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Local Sensor Sensibility değeri okunamadı!");
        }
        /// <summary>
        /// The same number is shown in the success message, so it echoes what was sent rather than
        /// a read-back.
        /// </summary>
        private void Write_Local_Sensor_Sensibility_Click(object sender, EventArgs e)
        {
            UInt32 Sensor_Sensibility = 100; // 100 ms

            Clear_Message();
            if (Dvcs.Write_Local_Sensor_Sensibility(Source, Port, Device_Num, Sensor_Sensibility))
            {
                Show_Message(Socket_Info() + " = Yeni Local Sensor Sensibility değeri " + Sensor_Sensibility.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Local Sensor Sensibility değeri değiştirilemedi!");
        }

        /// <summary>
        /// Printed raw; going by the write handler's comment the unit is 100 ms, so a reading of 25
        /// means 2500 ms.
        /// </summary>
        private void Read_Door_Sensor_Sensibility_Click(object sender, EventArgs e)
        {
            UInt32 Sensor_Sensibility = 0;

            Clear_Message();
            if (Dvcs.Read_Door_Sensor_Sensibility(Source, Port, Device_Num, ref Sensor_Sensibility))
            {
                Show_Message(Socket_Info() + " = Door Sensor Sensibility değeri " + Sensor_Sensibility.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Door Sensor Sensibility değeri okunamadı!");
        }
        /// <summary>
        /// Sends the raw step count; the success message shows 25, not the 2500 ms it stands for.
        /// </summary>
        private void Write_Door_Sensor_Sensibility_Click(object sender, EventArgs e)
        {
            UInt32 Sensor_Sensibility = 25; // 25 * 100 = 2500 ms

            Clear_Message();
            if (Dvcs.Write_Door_Sensor_Sensibility(Source, Port, Device_Num, Sensor_Sensibility))
            {
                Show_Message(Socket_Info() + " = Yeni Door Sensor Sensibility değeri " + Sensor_Sensibility.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Door Sensor Sensibility değeri değiştirilemedi!");
        }
        
        // Log tablosunu kayıt ileri almak için
        private void Log_Rollforward_Click(object sender, EventArgs e)
        {
            // An empty, non-numeric, negative or too-large entry sends nothing and shows the
            // error below.
            UInt32 Rollforward_Count;

            Clear_Message();
            // && short-circuits, so Log_Rollforward runs only with a parsed count: "12" sends 12,
            // while "abc" or "-3" skip the device call. Success is shown in a modal MessageBox
            // that blocks the form until closed; every other handler here uses Show_Message
            // instead.
            if (UInt32.TryParse(Edit_Rollforward_Count.Text, out Rollforward_Count) && Dvcs.Log_Rollforward(Source, Port, Device_Num, Rollforward_Count))
                System.Windows.Forms.MessageBox.Show(Socket_Info() + " = Log tablosu " + Rollforward_Count.ToString() + " kayıt ileri alındı");
            else
                Show_Message(Socket_Info() + " Hata: Log tablosu ileri alınamadı!");
        }

        /// <summary>
        /// langTR is only the starting value of the ref argument; the printed value is whatever the
        /// call leaves in it.
        /// </summary>
        private void Read_Language_Click(object sender, EventArgs e)
        {
            Devices.DeviceLanguage Language = Devices.DeviceLanguage.langTR;

            Clear_Message();
            if (Dvcs.Read_Language(Source, Port, Device_Num, ref Language))
                Show_Message(Socket_Info() + " = Cihaz dili " + Language.ToString());
            else
                Show_Message(Socket_Info() + " Hata: Cihaz dili okunamadı!");
        }

        /// <summary>
        /// The language to set is fixed in code, and the success message names that value, not one
        /// read back from the device.
        /// </summary>
        private void Write_Language_Click(object sender, EventArgs e)
        {
            Devices.DeviceLanguage Language = Devices.DeviceLanguage.langTR; // Cihaz dilini değiştir

            Clear_Message();
            if (Dvcs.Write_Language(Source, Port, Device_Num, Language))
            {
                Show_Message(Socket_Info() + " = Cihaz dili " + Language.ToString() + " yapıldı.");
            }
            else
                Show_Message(Socket_Info() + " Hata: Cihaz dili değiştirilemedi!");
        }

        /// <summary>
        /// Designer components are released only when disposing is true, meaning an explicit
        /// Dispose rather than finalization; the base Form then releases its own resources in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#endregion
    }
}
