/*
 * A Windows Forms test screen that drives one access-control panel through a single shared Devices
 * object. Most button handlers clear the message box, make one library call with the current
 * Source, Port and the constant Device_Num, and then print either the returned values or an error
 * line. Form1_Load must run before any handler, because it creates Dvcs and sets Source and Port;
 * changing the address box later redirects every following call. All output goes through
 * Show_Message, which switches to the first tab page and appends a line through TextBox_Add. Write
 * handlers send values set in code or taken from the PC clock, not values typed into the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZenroVia;

namespace Panel_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Connection defaults used when the form loads. They are stored in Source and Port and
        /// also copied into the address, port and monitor text boxes.
        /// </summary>
        private const string Default_Source = "192.168.1.14";
        private const int Default_Port = 5000;
        /// <summary>
        /// Every library call targets panel number 1 at the chosen address. Because this is a
        /// const, it cannot be changed at run time, and Socket_Info prints it after the arrow.
        /// </summary>
        private const Int32 Device_Num = 1;
        /// <summary>
        /// Source and Port are the connection target passed to every Dvcs call. They get default
        /// values in Form1_Load and are overwritten whenever Device_IP_TextChanged runs.
        /// </summary>
        private string Source;
        private Int32 Port;       
        /// <summary>
        /// The one Devices instance that all handlers share. It is created in Form1_Load, so a
        /// handler that ran before Load would find it null.
        /// </summary>
        private ZenroVia.Devices Dvcs;                
        private ZenroVia.Monitoring Monitor;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Among the control fields below, the handlers here use only Msg_List for output,
        /// tabControl1 for page switching, and Device_IP, Device_Port and Monitor_Device_IP for
        /// connection text. The rest are buttons, lists and labels that are laid out by
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button Write_Readers;
        private System.Windows.Forms.Button Write_Relays;
        private System.Windows.Forms.Button Read_Relays;
        private System.Windows.Forms.Button Read_Device_Info;
        private System.Windows.Forms.Button Read_Device_Serial_Number;
        private System.Windows.Forms.Button Read_Device_Version;
        private System.Windows.Forms.Button Read_Device_Type;
        private System.Windows.Forms.Button Write_Device_Name;
        private System.Windows.Forms.Button Read_Device_Name;
        private System.Windows.Forms.Button Write_Time;
        private System.Windows.Forms.Button Read_Time;
        private System.Windows.Forms.Button Write_Date;
        private System.Windows.Forms.Button Read_Date;
        private System.Windows.Forms.Button Stop_Alarm_Signal;
        private System.Windows.Forms.Button Trigger_Alarm_Signal;
        private System.Windows.Forms.Button Stop_All_Relays;
        private System.Windows.Forms.Button Trigger_All_Relays;
        private System.Windows.Forms.Button Write_Deleting_Card;
        private System.Windows.Forms.Button Read_Deleting_Card;
        private System.Windows.Forms.Button Write_Presentation_Card;
        private System.Windows.Forms.Button Read_Presentation_Card;
        private System.Windows.Forms.Button Write_Work_Mode;
        private System.Windows.Forms.Button Read_Work_Mode;
        private System.Windows.Forms.Button Write_Baudrate;
        private System.Windows.Forms.Button Read_Baudrate;
        private System.Windows.Forms.Button Btn_Write_Alarm_Relay_Duration_of_Readers;
        private System.Windows.Forms.Button Btn_Read_Alarm_Relay_Duration_of_Readers;
        private System.Windows.Forms.Button Write_System_Started_Signal_Status;
        private System.Windows.Forms.Button Device_Num_Change;
        private System.Windows.Forms.Button Write_Device_Id;
        private System.Windows.Forms.Button Read_Device_Id;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Users;
        private System.Windows.Forms.TabPage tabPage_Events;
        private System.Windows.Forms.TabPage tabPage_Preview;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView Users_List;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Edit_Users_Count;
        private System.Windows.Forms.Button Write_Credit_To_Users;
        private System.Windows.Forms.Button Write_Users;
        private System.Windows.Forms.Button Read_Users;
        private System.Windows.Forms.Button Read_User;
        private System.Windows.Forms.Button Read_User_Count;
        private System.Windows.Forms.Button Erase_All_Users;
        private System.Windows.Forms.Button Users_Update_Access_Info;
        private System.Windows.Forms.ColumnHeader Index;
        private System.Windows.Forms.ColumnHeader Card_Info;
        private System.Windows.Forms.ColumnHeader Access_Status;
        private System.Windows.Forms.ColumnHeader Credit;
        private System.Windows.Forms.ColumnHeader Access_Groups;
        private System.Windows.Forms.ColumnHeader Tetiklenecek_Roleler;
        private System.Windows.Forms.ListView Log_List;
        private System.Windows.Forms.ColumnHeader _Index;
        private System.Windows.Forms.ColumnHeader _Source;
        private System.Windows.Forms.ColumnHeader _Device_Num;
        private System.Windows.Forms.ColumnHeader _Reader_Num;
        private System.Windows.Forms.ColumnHeader _Card_Id;
        private System.Windows.Forms.ColumnHeader _Time;
        private System.Windows.Forms.ColumnHeader _Event;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button Stop;
        private System.Windows.Forms.Button Online;
        private System.Windows.Forms.Button Read_Logs_Limited;
        private System.Windows.Forms.Button Read_Logs;
        private System.Windows.Forms.Button Read_Log_Count;
        private System.Windows.Forms.Button Erase_All_Logs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Edit_Log_Count;
        private System.Windows.Forms.TabPage tabPage_Broadcast;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label Label_Device_Count;
        private System.Windows.Forms.Button Btn_Broadcast;
        private System.Windows.Forms.ListView Device_List;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.RichTextBox Msg_List;
        private System.Windows.Forms.TabPage tabPage_HID_Format;
        private System.Windows.Forms.TextBox textBox_MIFARE_Card_Num;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Btn_ConvertToHID26bit;
        private System.Windows.Forms.TextBox textBox_HID_Card_Num;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Fac;
        private System.Windows.Forms.Button Btn_ConvertTo32bitFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Manufacture_Settings;
        private System.Windows.Forms.Button Update_Users;
        private System.Windows.Forms.Button Users_Forbidden;
        private System.Windows.Forms.Button Stop_Process;
        private System.Windows.Forms.Button User_Append;
        private System.Windows.Forms.Button Log_Rollback;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Edit_Rollback_Count;
        private System.Windows.Forms.ColumnHeader Anti_Passback_Status;
        private System.Windows.Forms.ColumnHeader Sicil_No;
        private System.Windows.Forms.ColumnHeader _Registration_Number;
        private System.Windows.Forms.Button Read_Readers;
        private System.Windows.Forms.Button Trigger_Relay;
        private System.Windows.Forms.Button Read_Sensors;
        private System.Windows.Forms.ColumnHeader PGM_Info;
        private System.Windows.Forms.Button Btn_Write_Card_Mask_Value;
        private System.Windows.Forms.Button Btn_Read_Card_Mask_Value;
        private System.Windows.Forms.Button Write_Local_Sensor_Settings;
        private System.Windows.Forms.Button Read_Local_Sensor_Settings;
        private System.Windows.Forms.ColumnHeader Password;
        private System.Windows.Forms.Button Write_Daylight_Saving_Time;
        private System.Windows.Forms.Button Read_Daylight_Saving_Time;
        private System.Windows.Forms.Button Write_TimeSync_Mode;
        private System.Windows.Forms.Button Read_TimeSync_Mode;
        private System.Windows.Forms.Button Write_Group_Access_Zones;
        private System.Windows.Forms.Button Read_Group_Access_Zones;
        private System.Windows.Forms.ColumnHeader _Password;
        private System.Windows.Forms.Button Write_Ethernet_Read_Card_Mode;
        private System.Windows.Forms.Button Read_Ethernet_Read_Card_Mode;
        private System.Windows.Forms.Button Disconnect;
        private System.Windows.Forms.Button Open_Relay;
        private System.Windows.Forms.Button Get_Connections;
        private System.Windows.Forms.Button Device_Control;
        private System.Windows.Forms.Button Write_Default_Key;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox Device_IP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox Device_Port;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button Write_Access_Groups;
        private System.Windows.Forms.Button Read_Access_Groups;
        private System.Windows.Forms.Button Read_Access_Group_Count;
        private System.Windows.Forms.Button Read_Time_Zone;
        private System.Windows.Forms.Button Read_Time_Zone_Count;
        private System.Windows.Forms.Button Read_Door_Zone;
        private System.Windows.Forms.Button Read_Door_Zone_Count;
        private System.Windows.Forms.Button Read_Holiday;
        private System.Windows.Forms.Button Read_Holidays_Count;
        private System.Windows.Forms.Button Erase_All_Access_Conf;
        private System.Windows.Forms.Button Read_Time_Code;
        private System.Windows.Forms.Button Read_Time_Code_Count;
        private System.Windows.Forms.Button Btn_Write_Access_Control_Status;
        private System.Windows.Forms.Button Btn_Read_Access_Control_Status;
        private System.Windows.Forms.Button Write_Network_Settings;
        private System.Windows.Forms.Button Btn_Read_Network_Settings;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Monitor_Device_IP;
        private System.Windows.Forms.Button Change_Password;
        private System.Windows.Forms.ColumnHeader User_Name;
        private System.Windows.Forms.Button Write_Device_Options;
        private System.Windows.Forms.Button Read_Device_Options;
        private System.Windows.Forms.Button Write_Mifare_Card_Settings;
        private System.Windows.Forms.Button Read_Mifare_Card_Settings;
        private System.Windows.Forms.Button Btn_Read_System_Started_Signal_Status;
        private System.Windows.Forms.Button Write_Crypto_Comm;
        private System.Windows.Forms.Button Read_Crypto_Comm;
        private System.Windows.Forms.Button Write_Local_Sensor_Sensibility;
        private System.Windows.Forms.Button Read_Local_Sensor_Sensibility;
        private System.Windows.Forms.Button Write_Door_Sensor_Sensibility;
        private System.Windows.Forms.Button Read_Door_Sensor_Sensibility;
        private System.Windows.Forms.Button Log_Rollforward;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Edit_Rollforward_Count;
        private System.Windows.Forms.Button Write_Language;
        private System.Windows.Forms.Button Read_Language;
        private System.Windows.Forms.CheckBox Check_Valid_Log;
        private System.Windows.Forms.ColumnHeader _Device_Id;

        /// <summary>
        /// The constructor only builds the controls. Dvcs, Source and Port stay unset until the
        /// Load event runs Form1_Load.
        /// </summary>
        public Form1()
        {            
            InitializeComponent();            
        }

        /// <summary>
        /// Creates the Devices object first, then resets the target to the defaults. It also writes
        /// the same defaults into the text boxes, so the boxes show the address and port that the
        /// handlers will use.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Dvcs = new Devices();
            
            Source = Default_Source;
            Port = Default_Port;

            Device_IP.Text = Default_Source;
            Device_Port.Text = Default_Port.ToString();

            Monitor_Device_IP.Text = Default_Source;
        }

        /// <summary>
        /// Reads both boxes on every change, so Source always follows the address box and Port is
        /// parsed from the port box at that same moment.
        /// </summary>
        private void Device_IP_TextChanged(object sender, EventArgs e)
        {
            Source = Device_IP.Text;
            // A port box that is empty or not a number gives port 0, which no panel answers.
            Int32.TryParse(Device_Port.Text, out Port);
        }

        // Test Yazılım Kodları -->
        //----------------------------------------------------------------------------

        public void TextBox_Add(string Str)
        {
            // The new array is one slot longer than the current lines. For example, with 3 lines
            // shown, TmpStr has 4 slots, the old lines fill slots 0 to 2 and Str goes into slot 3.
            // Because the whole Lines array is rebuilt and reassigned on each call, the work grows
            // with the number of lines already in the box.
            string[] TmpStr = new string[Msg_List.Lines.Length + 1];
            Msg_List.Lines.CopyTo(TmpStr, 0);            
            TmpStr[TmpStr.Length - 1] = Str;            
            Msg_List.Lines = TmpStr;
        }


        /// <summary>
        /// Cihaz bağlantı bilgilerini metin olarak döndürür  
        /// </summary>
        /// <returns>Bağlantı bilgileri</returns>
        private string Socket_Info()
        {
            // Builds the prefix that starts most result lines: the address, a colon, the port, an
            // arrow and the panel number. With the default port this gives the address followed by
            // ":5000->1".
            return Source + ":" + Port.ToString() + "->" + Device_Num.ToString();
        }

        /// <summary>
        /// Empties the whole message box, so output from an earlier command does not mix with the
        /// new result.
        /// </summary>
        private void Clear_Message()
        {            
            Msg_List.Clear();
        }

        /// <summary>
        /// Appends one message as one entry in the box's Lines. A message that contains embedded
        /// separators, as in Write_Device_Id_Click, still goes in as a single entry.
        /// </summary>
        private void Show_Message(string Msj)
        {
            // Selects the first tab page only when a different page is active, so repeated
            // messages do not reselect it.
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            TextBox_Add(Msj);            
        }

        /// <summary>
        /// Prints the panel id, version and reader count. Besides its button, this handler is also
        /// called by Device_Control_Click.
        /// </summary>
        private  void Read_Device_Id_Click(object sender, EventArgs e)
        {
            UInt32 Deviceid = 0;
            UInt32 DeviceVersion = 0;
            UInt32 NumReaders = 0;
            // When called with a null sender, as Device_Control_Click does, the box is not
            // cleared, so the id lines appear below the capacity lines printed just before them.
            if (sender != null) Clear_Message();
            // All three ref outputs start at 0 and are printed only when the call returns true; on
            // failure a single error line is shown instead.
            if (Dvcs.Read_Device_Id(Source, Port, Device_Num,ref Deviceid,ref DeviceVersion,ref NumReaders))
            {
                // The id is printed after a 0x prefix, with 8 passed as the Dec64ToHex width
                // argument.
                Show_Message(Socket_Info() + " = Cihaz Id.......: 0x" + Global.Dec64ToHex(Deviceid, 8));
                Show_Message(Socket_Info() + " = Cihaz Version..: " + DeviceVersion.ToString());
                Show_Message(Socket_Info() + " = Okuyucu Sayısı.: " + NumReaders.ToString());
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz id okunamıyor!");
        }
        
        /// <summary>
        /// Reads the current id, then writes a new one, and reports both in one message.
        /// </summary>
        private void Write_Device_Id_Click(object sender, EventArgs e)
        {                        
            // The id value that is written is set in code. It does not depend on the id read back
            // from the panel.
            UInt32 DeviceId = 0xBB001720;
            UInt32 OldId = 0;
            UInt32 DeviceVersion = 0;
            UInt32 NumReaders = 0;
            
            string Str = "";
            Clear_Message();
            // The old id is read first, and the write is attempted only if this read succeeds, so
            // a panel that does not answer never receives a write.
            if (Dvcs.Read_Device_Id(Source, Port, Device_Num,ref OldId,ref DeviceVersion,ref NumReaders))
            {
                Str = "Eski Cihaz Id    = 0x" + Global.Dec64ToHex(OldId,8);                
                if(Dvcs.Write_Device_Id(Source,Port,Device_Num,DeviceId))
                {   
                    // On success, Str holds the old and new ids joined by Global.Chr(13). On a
                    // failed write, Str is replaced by the error text and the old id is not shown.
                    Str+= Global.Chr(13) + "Yeni Cihaz Id    = 0x"+Global.Dec64ToHex(DeviceId,8);                    
                }
                else Str = Socket_Info() + " Hata: Cihaz id değiştirilemedi!";
            }
            else Str = Socket_Info() + " Hata: Cihaz id okunamıyor!" ;
            // Each click prints exactly one message: the old and new ids, or one of the two error
            // lines.
            Show_Message(Str);            
        }

        /// <summary>
        /// Checks that the panel answers, then prints its user and log capacities, followed by its
        /// id information.
        /// </summary>
        private void Device_Control_Click(object sender, EventArgs e)
        {
            Clear_Message();
            // Capacity and id queries run only after Device_Control returns true. Otherwise the
            // only output is the not-found line.
            if (Dvcs.Device_Control(Source, Port, Device_Num))            
            {
                UInt64 Capacity = 0;
                Show_Message(Socket_Info() + " Cihaz bulundu.");
                // Each capacity line is printed only when its read returns true. A failed capacity
                // read prints nothing, and the remaining steps still run.
                if(Dvcs.Read_User_Capacity(Source,Port,Device_Num,ref Capacity)) Show_Message("Cihazın alabileceği azami kullanıcı sayısı: " + Capacity.ToString());
                // The same variable is reused for the log capacity, so it is reset to 0 before the
                // second read.
                Capacity = 0;
                if (Dvcs.Read_Log_Capacity(Source, Port, Device_Num, ref Capacity)) Show_Message("Cihazın alabileceği azami kayıt sayısı: " + Capacity.ToString());    
                // Passing null as the sender makes Read_Device_Id_Click skip Clear_Message, so its
                // id, version and reader lines are added after the capacity lines.
                Read_Device_Id_Click(null, null);
            }
            else Show_Message(Socket_Info() + " Cihaz bulunamadı!");
            
        }

        private void Device_Num_Change_Click(object sender, EventArgs e)
        {            
            // The id is sent together with the number-change request. The value is set in code.
            UInt32 Device_Id = 0xB8C745DE;
            // NewDevice is set equal to Device_Num, so the request asks the panel to keep the
            // same number, and the message reports the same value as both old and new.
            int NewDevice = Device_Num;
            string Str = "";
            Clear_Message();

            // The arguments are, in order: the current panel number, the id, and the requested
            // number. The message is built only from the local values, not from a reply.
            if (Dvcs.Device_Num_Change(Source, Port, Device_Num, Device_Id, NewDevice))
            {
                Str = "Eski Cihaz No    = " + Device_Num.ToString() +
                      Global.Chr(13) + "Yeni Cihaz No    = " + NewDevice.ToString();
            }
            else Str = Socket_Info() + " Error: Cihaz no değiştirilemedi!";

            Show_Message(Str);
        }

        /// <summary>
        /// Reads whether the panel gives a signal when the system starts, and prints the Boolean as
        /// True or False.
        /// </summary>
        private void Read_System_Started_Signal_Status_Click(object sender, EventArgs e)
        {            
            System.Boolean SystemStartedSignalStatus = false;
            Clear_Message();
            if (Dvcs.Read_System_Started_Signal_Status(Source, Port, Device_Num,ref SystemStartedSignalStatus))
            {
                Show_Message(Socket_Info() + " = Sistem açılışında sinyal verme durumu \"" + SystemStartedSignalStatus.ToString() + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Sistem açılışında sinyal verme durumu okunamadı!");            
        }

        private void Write_System_Started_Signal_Status_Click(object sender, EventArgs e)
        {            
            // Always writes true; no form control chooses this value.
            System.Boolean SystemStartedSignalStatus = true;
            Clear_Message();
            if (Dvcs.Write_System_Started_Signal_Status(Source, Port, Device_Num,SystemStartedSignalStatus))
            {
                Show_Message(Socket_Info() + " = Sistem açılışında sinyal verme durumu başarıyla değiştirildi.");  
            }
            else Show_Message(Socket_Info() + " Hata: Sistem açılışında sinyal verme durumu değiştirilemedi!");
        }

        /// <summary>
        /// Reads the relay trigger time for the readers' alarm sensor, and prints it with a
        /// millisecond label.
        /// </summary>
        private void Read_Alarm_Relay_Duration_of_Readers_Click(object sender, EventArgs e)
        {            
            UInt32 AlarmDuration = 0;
            Clear_Message();
            if (Dvcs.Read_Alarm_Relay_Duration_of_Readers(Source, Port, Device_Num,ref AlarmDuration))
            {
                Show_Message(Socket_Info() + " = Okuyucuların alarm sensörü için röle tetikleme süresi \"" + AlarmDuration.ToString() + " milisaniye\"");                  
            }
            else Show_Message(Socket_Info() + " Hata: Okuyucuların alarm sensörü için röle tetikleme süresi okunamadı!");               
        }

        private void Write_Alarm_Relay_Duration_of_Readers_Click(object sender, EventArgs e)
        {
            // Writes 10000, which the read handler would print as 10000 with its millisecond
            // label. The success text does not repeat the value.
            UInt32 AlarmDuration = 10000;
            Clear_Message();
            if (Dvcs.Write_Alarm_Relay_Duration_of_Readers(Source, Port, Device_Num, AlarmDuration))
            {
                Show_Message(Socket_Info() + " = Okuyucuların alarm sensörü için röle tetikleme süresi başarıyla değiştirildi.");  
            }
            else Show_Message(Socket_Info() + " Okuyucuların alarm sensörü için röle tetikleme süresi değiştirilemedi!");
        }

        private void Read_Baudrate_Click(object sender, EventArgs e)
        {            
            // Starts at 0 and is printed with a bps suffix only when the read returns true.
            UInt32 Baudrate = 0;
            Clear_Message();
            if(Dvcs.Read_Baudrate(Source,Port,Device_Num,ref Baudrate))
            {
                Show_Message(Socket_Info() + " = Baudrate \"" + Baudrate.ToString() + " bps\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Baudrate değeri okunamadı!");                       
        }

        private void Write_Baudrate_Click(object sender, EventArgs e)
        {
            // Writes 115200 and echoes that value in the success line. The panel's reply is not
            // read back.
            UInt32 Baudrate = 115200;
            Clear_Message();
            if(Dvcs.Write_Baudrate(Source,Port,Device_Num,Baudrate))
            {
                Show_Message(Socket_Info() + " = Yeni Baudrate \"" + Baudrate.ToString() + " bps\"");
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz baudrate`i değiştirilemedi!");
        }
        
        private void Read_Work_Mode_Click(object sender, EventArgs e)
        {            
            // Offline is only a starting value. It is replaced on success and is never printed
            // when the read fails.
            WorkMode Work_Mode = ZenroVia.WorkMode.Offline;
            Clear_Message();
            if (Dvcs.Read_Work_Mode(Source, Port, Device_Num,ref Work_Mode))
            {
                Show_Message(Socket_Info() + " = Cihaz Çalışma Modu \"" + Work_Mode.ToString() + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz çalışma modu okunamadı!");            
        }

        private void Write_Work_Mode_Click(object sender, EventArgs e)
        {
            // Always requests Online mode and prints the enum name in the success line.
            WorkMode Work_Mode = ZenroVia.WorkMode.Online;
            Clear_Message();
            if (Dvcs.Write_Work_Mode(Source, Port, Device_Num,Work_Mode))
            {
                Show_Message(Socket_Info() + " = Yeni Çalışma Modu \"" + Work_Mode.ToString() + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz çalışma modu değiştirilemedi!");
        }

        private void Read_Presentation_Card_Click(object sender, EventArgs e)
        {            
            // The card value is a 64-bit number, printed after 0x with 16 as the Dec64ToHex width
            // argument.
            UInt64 PresentationCard = 0;
            Clear_Message();
            if (Dvcs.Read_Presentation_Card(Source, Port, Device_Num,ref PresentationCard))
            {
                Show_Message(Socket_Info() + " = Kullanıcı Tanıtma Kartı \"0x" + Global.Dec64ToHex(PresentationCard,16) + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Kullanıcı tanıtma kartı okunamadı!");
        }

        private  void Write_Presentation_Card_Click(object sender, EventArgs e)
        {         
            // Writes the value 0 as the presentation card and prints it with the same 16-digit
            // formatting used by the read handler.
            UInt64 PresentationCard = 0;
            Clear_Message();
            if (Dvcs.Write_Presentation_Card(Source, Port, Device_Num, PresentationCard))
            {
                Show_Message(Socket_Info() + " = Yeni, Kullanıcı Tanıtma Kartı \"0x" + Global.Dec64ToHex(PresentationCard,16) + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Kullanıcı tanıtma kartı değiştirilemedi!");
        }
        
        private void Read_Deleting_Card_Click(object sender, EventArgs e)
        {            
            // Same pattern as the presentation card read, but for the deleting card.
            UInt64 DeletingCard = 0;
            Clear_Message();
            if (Dvcs.Read_Deleting_Card(Source, Port, Device_Num,ref DeletingCard))
            {
                Show_Message(Socket_Info() + " = Kullanıcı Silme Kartı \"0x" + Global.Dec64ToHex(DeletingCard,16) + "\"");                 
            }
            else Show_Message(Socket_Info() + " Hata: Kullanıcı silme kartı okunamadı!");
        }

        private void Write_Deleting_Card_Click(object sender, EventArgs e)
        {         
            // Writes 0 as the deleting card, formatted the same way as in the read handler.
            UInt64 DeletingCard = 0;
            Clear_Message();
            if (Dvcs.Write_Deleting_Card(Source, Port, Device_Num, DeletingCard))
            {
                Show_Message(Socket_Info() + " = Yeni, Kullanıcı Silme Kartı \"0x" + Global.Dec64ToHex(DeletingCard,16) + "\"");                 
            }
            else Show_Message(Socket_Info() + " Hata: Kullanıcı silme kartı değiştirilemedi!");
        }
        
        /// <summary>
        /// A true result prints one line for all relays. No per-relay result is shown.
        /// </summary>
        private void Trigger_All_Relays_Click(object sender, EventArgs e)
        {
            Clear_Message();
            // All relays are addressed in a single call to the panel selected by Source, Port and
            // Device_Num.
            if (Dvcs.Trigger_All_Relays(Source, Port, Device_Num))
            {
                Show_Message(Socket_Info() + " = Tüm röleler çalıştırıldı/Tüm kapılar açıldı");
            }
            else Show_Message(Socket_Info() + " Hata: Röleler çalıştırılamadı!");            
        }

        private void Stop_All_Relays_Click(object sender, EventArgs e)
        {
            Clear_Message();
            // Stops all relays in one call. The result is reported the same way as in
            // Trigger_All_Relays_Click.
            if (Dvcs.Stop_All_Relays(Source, Port, Device_Num))
            {
                Show_Message(Socket_Info() + " = Tüm röleler durduruldu/Tüm kapılar kapatıldı");  
            }
            else Show_Message(Socket_Info() + " Hata: Röleler durdurulamadı!");
        }

        private void Trigger_Alarm_Signal_Click(object sender, EventArgs e)
        {
            Clear_Message();
            // Starts the panel's alarm signal. Stop_Alarm_Signal_Click sends the matching stop
            // request.
            if (Dvcs.Trigger_Alarm_Signal(Source, Port, Device_Num))
            {
                Show_Message(Socket_Info() + " = Alarm sinyali çalıştırıldı");  
            }
            else Show_Message(Socket_Info() + " Hata: Alarm sinyali çalıştırılamadı!");
        }

        private void Stop_Alarm_Signal_Click(object sender, EventArgs e)
        {
            Clear_Message();
            // Ends the alarm signal with one call. Success or failure is shown as a single line.
            if (Dvcs.Stop_Alarm_Signal(Source, Port, Device_Num))
            {
                Show_Message(Socket_Info() + " = Alarm sinyali durduruldu");  
            }
            else Show_Message(Socket_Info() + " Hata: Alarm sinyali durdurulamadı!");
        }

        private void Read_Date_Click(object sender, EventArgs e)
        {
            // Now is only a starting value. It is overwritten by the panel's date when the read
            // succeeds.
            DateTime DeviceDate = DateTime.Now;
            Clear_Message();
            if (Dvcs.Read_Date(Source, Port, Device_Num,ref DeviceDate))
            {
                // Only the date part is printed, in the current culture's short date format.
                Show_Message(Socket_Info() + " = Cihaz Tarihi \"" + DeviceDate.ToShortDateString() + "\"");               
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz tarihi okunamadı!");            
        }

        private  void Write_Date_Click(object sender, EventArgs e)
        {
            // The PC's local clock is sent as the panel date, and only the short date is printed.
            DateTime DeviceDate = DateTime.Now;
            Clear_Message();
            if (Dvcs.Write_Date(Source, Port, Device_Num, DeviceDate))
            {
                Show_Message(Socket_Info() + " = Cihazın yeni tarihi \"" + DeviceDate.ToShortDateString() + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz tarihi değiştirilemedi!");            
        }

        private  void Read_Time_Click(object sender, EventArgs e)
        {
            // Now is a starting value that the panel's time replaces on success.
            DateTime DeviceTime = DateTime.Now;
            Clear_Message();
            if (Dvcs.Read_Time(Source, Port, Device_Num,ref DeviceTime))
            {
                // The time is printed in the current culture's short time format.
                Show_Message(Socket_Info() + " = Cihaz Saati \"" + DeviceTime.ToShortTimeString() + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz saati okunamadı!");            
        }

        private  void Write_Time_Click(object sender, EventArgs e)
        {
            // The PC's local clock at the moment of the click is sent as the panel time.
            DateTime DeviceTime = DateTime.Now;
            Clear_Message();
            if (Dvcs.Write_Time(Source, Port, Device_Num, DeviceTime))
            {
                // Prints the value that was sent, not a value read back from the panel.
                Show_Message(Socket_Info() + " = Cihazın yeni saati \"" + DeviceTime.ToShortTimeString() + "\"");                                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz saati değiştirilemedi!");            
        }

        private void Read_Device_Name_Click(object sender, EventArgs e)
        {
            // Starts empty and is filled by the ref argument on success.
            string DeviceName = "";
            Clear_Message();
            if (Dvcs.Read_Device_Name(Source, Port, Device_Num, ref DeviceName))
            {
                Show_Message(Socket_Info() + " = Cihaz Adı \"" + DeviceName + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz adı okunamadı!");
        }

        private void Write_Device_Name_Click(object sender, EventArgs e)
        {            
            // The name written is set in code and is echoed in quotes on success.
            string DeviceName = "Bir Panel Adı";
            Clear_Message();
            if (Dvcs.Write_Device_Name(Source, Port, Device_Num, DeviceName))
            {
                Show_Message(Socket_Info() + " = Cihazın yeni adı \"" + DeviceName + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz adı değiştirilemedi!");            
        }

        private void Read_Device_Type_Click(object sender, EventArgs e)
        {            
            // Starts empty and is filled by the read. It is shown in quotes only when the call
            // returns true.
            string DeviceType = "";
            Clear_Message();            
            if (Dvcs.Read_Device_Type(Source, Port, Device_Num, ref DeviceType))
            {
                Show_Message(Socket_Info() + " = Cihaz tipi \"" + DeviceType + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz tipi okunamadı!"); 
        }

        private void Read_Device_Version_Click(object sender, EventArgs e)
        {
            // The version is read as text here, unlike the numeric version returned by
            // Read_Device_Id.
            string DeviceVersion = "";
            Clear_Message();
            if(Dvcs.Read_Device_Version(Source,Port,Device_Num,ref DeviceVersion))
            {
                Show_Message(Socket_Info() + " = Cihaz versiyonu \"" + DeviceVersion + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz versiyonu okunamadı!"); 
        }

        private void Read_Device_Serial_Number_Click(object sender, EventArgs e)
        {
            // The serial number is read as a string and printed in quotes on success.
            string DeviceSerial_Num = "";
            Clear_Message();
            if(Dvcs.Read_Device_Serial_Number(Source,Port,Device_Num,ref DeviceSerial_Num))
            {
                Show_Message(Socket_Info() + " = Cihaz seri nosu \"" + DeviceSerial_Num + "\"");                
            }
            else Show_Message(Socket_Info() + " Hata: Cihaz seri nosu okunamadı!"); 
        }

        /// <summary>
        /// Prints a summary of the panel's settings and a table with one row per reader.
        /// </summary>
        private void Read_Device_Info_Click(object sender, EventArgs e)
        {            
            UInt32 DeviceId = 0;
            UInt32 DeviceVersion = 0;
            UInt32 NumReaders = 0;

            // A new FindDeviceInfo object is passed in without ref, and Read_Device_Info fills its
            // fields.
            FindDeviceInfo DeviceInfo = new FindDeviceInfo();
            
            // The cursor is set before the calls, and the finally block resets it even if a call
            // or the table formatting throws.
            Set_Cursor(true);
            try
            {
                Clear_Message();
                // The id read must succeed before the info read is attempted. When either fails,
                // the else below prints the error.
                if(Dvcs.Read_Device_Id(Source,Port,Device_Num,ref DeviceId,ref DeviceVersion,ref NumReaders) &&
                   Dvcs.Read_Device_Info(Source, Port, Device_Num, DeviceId, DeviceInfo))
                {
                    // The connection values printed here come from the filled DeviceInfo, not from
                    // the form's Source and Port fields.
                    Show_Message("  - Kaynak...............: " + DeviceInfo.Source);
                    Show_Message("  - Port No..............: " + DeviceInfo.Port_Num.ToString());
                    Show_Message("  - Baudrate.............: " + DeviceInfo.Baudrate.ToString() + " bps");
                    Show_Message("  - Cihaz No.............: " + DeviceInfo.Device_Num.ToString());
                    Show_Message("  - Cihaz Adı............: " + DeviceInfo.Device_Name);
                    Show_Message("  - Cihaz Tipi...........: " + DeviceInfo.Device_Type);
                    Show_Message("  - Cihaz Versiyonu......: " + DeviceInfo.Device_Version);
                    Show_Message("  - Cihaz Seri No........: " + DeviceInfo.Device_Serial_Num);                   
                    Show_Message("  - Çalışma Modu.........: "+ DeviceInfo.Work_Mode.ToString());
                    // The two card values use the same 0x prefix and 16-digit formatting as the
                    // dedicated card handlers.
                    Show_Message("  - Kart Tanıtım Kartı...: 0x" + Global.Dec64ToHex(DeviceInfo.Presentation_Card,16));
                    Show_Message("  - Kart Silme Kartı.....: 0x" + Global.Dec64ToHex(DeviceInfo.Deleting_Card, 16));                    
                    Show_Message("  - Alarm Sinyal Durumu..: " + DeviceInfo.Alarm_Signal.ToString());
                    Show_Message("  - Alarm Sinyal Süresi..: " + DeviceInfo.Alarm_Signal_Duration.ToString() + " ms");

                    Show_Message("  - Ortak Çalışma Durumu.: " + DeviceInfo.Common_Working.ToString());
                    // Readers.Count() is the LINQ count over the reader collection.
                    Show_Message("  - Okuyucu Sayısı.......: " + DeviceInfo.Readers.Count().ToString());
                    // Header rows for the reader table. Their column slots match the padding
                    // widths used in the row loop.
                    Show_Message("            --------------------------------------------------------------------------------------------------------------------------------------------------");
                    Show_Message("            | Okuyucu No | Okuyucu Adı                   | Röle Süresi        | Geçiş Durumu       | Manual Geçiş              | GDM Kullanımı  | Grup Id    |");
                    Show_Message("            --------------------------------------------------------------------------------------------------------------------------------------------------");                    
                    string str;
                    // Count() is evaluated again on each pass of the loop, and each reader is
                    // accessed by index.
                    for (int i = 0; i < DeviceInfo.Readers.Count(); i++)
                    {
                        // Each cell is padded to a fixed width: 11 for the reader number and the
                        // group id, 30 for the name, 19 for the relay time and the access state,
                        // 26 for the SensorE task state, and 15 for the GDM flag. The first and
                        // last cells use Saga_Yasla, and the others use Sola_Yasla.
                        str = "            |" +                            
                        ZenroVia.Global.Saga_Yasla(DeviceInfo.Readers[i].Reader_Num.ToString(),11,' ')+ " | " +
                        ZenroVia.Global.Sola_Yasla(DeviceInfo.Readers[i].Name,30,' ')+ "| "+
                        ZenroVia.Global.Sola_Yasla(DeviceInfo.Readers[i].Relay_Duration.ToString()+ " ms", 19, ' ')+ "| "+
                        ZenroVia.Global.Sola_Yasla(DeviceInfo.Readers[i].Access_Forbidden?"Geçiş Yasak":"Normal Geçiş", 19, ' ')+ "| "+
                        ZenroVia.Global.Sola_Yasla(DeviceInfo.Readers[i].Sensors.SensorE.TaskState.ToString(), 26, ' ')+ "| "+
                        ZenroVia.Global.Sola_Yasla(DeviceInfo.Readers[i].GDM.Enable? "GDM Enable" : "GDM Disable", 15, ' ')+ "| "+ 
                        ZenroVia.Global.Saga_Yasla(DeviceInfo.Readers[i].WorkGroup.ToString(),11,' ')+ "|";
                        // Each reader produces one table row.
                        Show_Message(str);
                    }
                    // Closing rule line, printed after the last reader row. It is also printed
                    // when there are no readers.
                    Show_Message("            --------------------------------------------------------------------------------------------------------------------------------------------------");
                }
                else Show_Message(Socket_Info() + " Hata: Cihaz bilgileri okunamadı!");
            }
            finally
            {
                // Runs on both success and failure, so the cursor is never left in the busy state.
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// A single call erases all access settings on the panel, as listed in the success text.
        /// This success line and the error line do not include the Socket_Info prefix.
        /// </summary>
        private void Erase_All_Access_Conf_Click(object sender, EventArgs e)
        {
            Clear_Message();
            if (Dvcs.Erase_All_Access_Conf(Source, Port, Device_Num))
            {
                Show_Message("Cihaz da ki tüm geçiş ayarları (zaman kodları, tatil günleri, kapı bölgeleri, zaman bölgeleri ve geçiş grupları) silindi."); 
            }
            else Show_Message(" Hata: Geçiş ayarları silinemedi!");  
        }

        private void Read_Time_Code_Count_Click(object sender, EventArgs e)
        {            
            // Starts at 0 and is printed in quotes only when the count read returns true.
            UInt32 TimeCodeCount = 0;
            Clear_Message();
            if (Dvcs.Read_Time_Code_Count(Source, Port, Device_Num,ref TimeCodeCount))
            {
                Show_Message(Socket_Info() + " = Zaman kodu sayısı \"" + TimeCodeCount.ToString() + "\"");
            }
            else Show_Message(Socket_Info() + " Hata: Zaman kodu sayısı okunamadı!");
        }              
    }
}
