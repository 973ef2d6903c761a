namespace Panel_Demo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Write_Language = new System.Windows.Forms.Button();
            this.Read_Language = new System.Windows.Forms.Button();
            this.Write_Door_Sensor_Sensibility = new System.Windows.Forms.Button();
            this.Read_Door_Sensor_Sensibility = new System.Windows.Forms.Button();
            this.Write_Local_Sensor_Sensibility = new System.Windows.Forms.Button();
            this.Read_Local_Sensor_Sensibility = new System.Windows.Forms.Button();
            this.Write_Crypto_Comm = new System.Windows.Forms.Button();
            this.Read_Crypto_Comm = new System.Windows.Forms.Button();
            this.Write_Mifare_Card_Settings = new System.Windows.Forms.Button();
            this.Read_Mifare_Card_Settings = new System.Windows.Forms.Button();
            this.Write_Device_Options = new System.Windows.Forms.Button();
            this.Read_Device_Options = new System.Windows.Forms.Button();
            this.Change_Password = new System.Windows.Forms.Button();
            this.Write_Network_Settings = new System.Windows.Forms.Button();
            this.Btn_Read_Network_Settings = new System.Windows.Forms.Button();
            this.Btn_Write_Access_Control_Status = new System.Windows.Forms.Button();
            this.Btn_Read_Access_Control_Status = new System.Windows.Forms.Button();
            this.Write_Access_Groups = new System.Windows.Forms.Button();
            this.Read_Access_Groups = new System.Windows.Forms.Button();
            this.Read_Access_Group_Count = new System.Windows.Forms.Button();
            this.Read_Time_Zone = new System.Windows.Forms.Button();
            this.Read_Time_Zone_Count = new System.Windows.Forms.Button();
            this.Read_Door_Zone = new System.Windows.Forms.Button();
            this.Read_Door_Zone_Count = new System.Windows.Forms.Button();
            this.Read_Holiday = new System.Windows.Forms.Button();
            this.Read_Holidays_Count = new System.Windows.Forms.Button();
            this.Erase_All_Access_Conf = new System.Windows.Forms.Button();
            this.Read_Time_Code = new System.Windows.Forms.Button();
            this.Read_Time_Code_Count = new System.Windows.Forms.Button();
            this.Device_Port = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Device_IP = new System.Windows.Forms.TextBox();
            this.Write_Default_Key = new System.Windows.Forms.Button();
            this.Device_Control = new System.Windows.Forms.Button();
            this.Disconnect = new System.Windows.Forms.Button();
            this.Write_Ethernet_Read_Card_Mode = new System.Windows.Forms.Button();
            this.Read_Ethernet_Read_Card_Mode = new System.Windows.Forms.Button();
            this.Write_Group_Access_Zones = new System.Windows.Forms.Button();
            this.Read_Group_Access_Zones = new System.Windows.Forms.Button();
            this.Write_TimeSync_Mode = new System.Windows.Forms.Button();
            this.Read_TimeSync_Mode = new System.Windows.Forms.Button();
            this.Write_Daylight_Saving_Time = new System.Windows.Forms.Button();
            this.Read_Daylight_Saving_Time = new System.Windows.Forms.Button();
            this.Write_Local_Sensor_Settings = new System.Windows.Forms.Button();
            this.Read_Local_Sensor_Settings = new System.Windows.Forms.Button();
            this.Btn_Write_Card_Mask_Value = new System.Windows.Forms.Button();
            this.Btn_Read_Card_Mask_Value = new System.Windows.Forms.Button();
            this.Read_Sensors = new System.Windows.Forms.Button();
            this.Trigger_Relay = new System.Windows.Forms.Button();
            this.Read_Readers = new System.Windows.Forms.Button();
            this.Stop_Process = new System.Windows.Forms.Button();
            this.Manufacture_Settings = new System.Windows.Forms.Button();
            this.Write_Readers = new System.Windows.Forms.Button();
            this.Write_Relays = new System.Windows.Forms.Button();
            this.Read_Relays = new System.Windows.Forms.Button();
            this.Read_Device_Info = new System.Windows.Forms.Button();
            this.Read_Device_Serial_Number = new System.Windows.Forms.Button();
            this.Read_Device_Version = new System.Windows.Forms.Button();
            this.Read_Device_Type = new System.Windows.Forms.Button();
            this.Write_Device_Name = new System.Windows.Forms.Button();
            this.Read_Device_Name = new System.Windows.Forms.Button();
            this.Write_Time = new System.Windows.Forms.Button();
            this.Read_Time = new System.Windows.Forms.Button();
            this.Write_Date = new System.Windows.Forms.Button();
            this.Read_Date = new System.Windows.Forms.Button();
            this.Stop_Alarm_Signal = new System.Windows.Forms.Button();
            this.Trigger_Alarm_Signal = new System.Windows.Forms.Button();
            this.Stop_All_Relays = new System.Windows.Forms.Button();
            this.Trigger_All_Relays = new System.Windows.Forms.Button();
            this.Write_Deleting_Card = new System.Windows.Forms.Button();
            this.Read_Deleting_Card = new System.Windows.Forms.Button();
            this.Write_Presentation_Card = new System.Windows.Forms.Button();
            this.Read_Presentation_Card = new System.Windows.Forms.Button();
            this.Write_Work_Mode = new System.Windows.Forms.Button();
            this.Read_Work_Mode = new System.Windows.Forms.Button();
            this.Write_Baudrate = new System.Windows.Forms.Button();
            this.Read_Baudrate = new System.Windows.Forms.Button();
            this.Btn_Write_Alarm_Relay_Duration_of_Readers = new System.Windows.Forms.Button();
            this.Btn_Read_Alarm_Relay_Duration_of_Readers = new System.Windows.Forms.Button();
            this.Write_System_Started_Signal_Status = new System.Windows.Forms.Button();
            this.Btn_Read_System_Started_Signal_Status = new System.Windows.Forms.Button();
            this.Device_Num_Change = new System.Windows.Forms.Button();
            this.Write_Device_Id = new System.Windows.Forms.Button();
            this.Read_Device_Id = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Preview = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Msg_List = new System.Windows.Forms.RichTextBox();
            this.tabPage_Users = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.User_Append = new System.Windows.Forms.Button();
            this.Users_Forbidden = new System.Windows.Forms.Button();
            this.Update_Users = new System.Windows.Forms.Button();
            this.Users_Update_Access_Info = new System.Windows.Forms.Button();
            this.Write_Credit_To_Users = new System.Windows.Forms.Button();
            this.Write_Users = new System.Windows.Forms.Button();
            this.Read_Users = new System.Windows.Forms.Button();
            this.Read_User = new System.Windows.Forms.Button();
            this.Read_User_Count = new System.Windows.Forms.Button();
            this.Erase_All_Users = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Edit_Users_Count = new System.Windows.Forms.TextBox();
            this.Users_List = new System.Windows.Forms.ListView();
            this.Index = new System.Windows.Forms.ColumnHeader();
            this.Card_Info = new System.Windows.Forms.ColumnHeader();
            this.User_Name = new System.Windows.Forms.ColumnHeader();
            this.Sicil_No = new System.Windows.Forms.ColumnHeader();
            this.Password = new System.Windows.Forms.ColumnHeader();
            this.Access_Status = new System.Windows.Forms.ColumnHeader();
            this.Anti_Passback_Status = new System.Windows.Forms.ColumnHeader();
            this.Credit = new System.Windows.Forms.ColumnHeader();
            this.Access_Groups = new System.Windows.Forms.ColumnHeader();
            this.Tetiklenecek_Roleler = new System.Windows.Forms.ColumnHeader();
            this.PGM_Info = new System.Windows.Forms.ColumnHeader();
            this.tabPage_Events = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Check_Valid_Log = new System.Windows.Forms.CheckBox();
            this.Log_Rollforward = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.Edit_Rollforward_Count = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Monitor_Device_IP = new System.Windows.Forms.TextBox();
            this.Open_Relay = new System.Windows.Forms.Button();
            this.Get_Connections = new System.Windows.Forms.Button();
            this.Log_Rollback = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.Edit_Rollback_Count = new System.Windows.Forms.TextBox();
            this.Stop = new System.Windows.Forms.Button();
            this.Online = new System.Windows.Forms.Button();
            this.Read_Logs_Limited = new System.Windows.Forms.Button();
            this.Read_Logs = new System.Windows.Forms.Button();
            this.Read_Log_Count = new System.Windows.Forms.Button();
            this.Erase_All_Logs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.Edit_Log_Count = new System.Windows.Forms.TextBox();
            this.Log_List = new System.Windows.Forms.ListView();
            this._Index = new System.Windows.Forms.ColumnHeader();
            this._Source = new System.Windows.Forms.ColumnHeader();
            this._Device_Num = new System.Windows.Forms.ColumnHeader();
            this._Reader_Num = new System.Windows.Forms.ColumnHeader();
            this._Card_Id = new System.Windows.Forms.ColumnHeader();
            this._Registration_Number = new System.Windows.Forms.ColumnHeader();
            this._Password = new System.Windows.Forms.ColumnHeader();
            this._Time = new System.Windows.Forms.ColumnHeader();
            this._Event = new System.Windows.Forms.ColumnHeader();
            this.tabPage_Broadcast = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Label_Device_Count = new System.Windows.Forms.Label();
            this.Btn_Broadcast = new System.Windows.Forms.Button();
            this.Device_List = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_HID_Format = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_MIFARE_Card_Num = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Btn_ConvertToHID26bit = new System.Windows.Forms.Button();
            this.textBox_HID_Card_Num = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Fac = new System.Windows.Forms.TextBox();
            this.Btn_ConvertTo32bitFormat = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._Device_Id = new System.Windows.Forms.ColumnHeader();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Preview.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_Users.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage_Events.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage_Broadcast.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage_HID_Format.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Write_Language);
            this.panel2.Controls.Add(this.Read_Language);
            this.panel2.Controls.Add(this.Write_Door_Sensor_Sensibility);
            this.panel2.Controls.Add(this.Read_Door_Sensor_Sensibility);
            this.panel2.Controls.Add(this.Write_Local_Sensor_Sensibility);
            this.panel2.Controls.Add(this.Read_Local_Sensor_Sensibility);
            this.panel2.Controls.Add(this.Write_Crypto_Comm);
            this.panel2.Controls.Add(this.Read_Crypto_Comm);
            this.panel2.Controls.Add(this.Write_Mifare_Card_Settings);
            this.panel2.Controls.Add(this.Read_Mifare_Card_Settings);
            this.panel2.Controls.Add(this.Write_Device_Options);
            this.panel2.Controls.Add(this.Read_Device_Options);
            this.panel2.Controls.Add(this.Change_Password);
            this.panel2.Controls.Add(this.Write_Network_Settings);
            this.panel2.Controls.Add(this.Btn_Read_Network_Settings);
            this.panel2.Controls.Add(this.Btn_Write_Access_Control_Status);
            this.panel2.Controls.Add(this.Btn_Read_Access_Control_Status);
            this.panel2.Controls.Add(this.Write_Access_Groups);
            this.panel2.Controls.Add(this.Read_Access_Groups);
            this.panel2.Controls.Add(this.Read_Access_Group_Count);
            this.panel2.Controls.Add(this.Read_Time_Zone);
            this.panel2.Controls.Add(this.Read_Time_Zone_Count);
            this.panel2.Controls.Add(this.Read_Door_Zone);
            this.panel2.Controls.Add(this.Read_Door_Zone_Count);
            this.panel2.Controls.Add(this.Read_Holiday);
            this.panel2.Controls.Add(this.Read_Holidays_Count);
            this.panel2.Controls.Add(this.Erase_All_Access_Conf);
            this.panel2.Controls.Add(this.Read_Time_Code);
            this.panel2.Controls.Add(this.Read_Time_Code_Count);
            this.panel2.Controls.Add(this.Device_Port);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.Device_IP);
            this.panel2.Controls.Add(this.Write_Default_Key);
            this.panel2.Controls.Add(this.Device_Control);
            this.panel2.Controls.Add(this.Disconnect);
            this.panel2.Controls.Add(this.Write_Ethernet_Read_Card_Mode);
            this.panel2.Controls.Add(this.Read_Ethernet_Read_Card_Mode);
            this.panel2.Controls.Add(this.Write_Group_Access_Zones);
            this.panel2.Controls.Add(this.Read_Group_Access_Zones);
            this.panel2.Controls.Add(this.Write_TimeSync_Mode);
            this.panel2.Controls.Add(this.Read_TimeSync_Mode);
            this.panel2.Controls.Add(this.Write_Daylight_Saving_Time);
            this.panel2.Controls.Add(this.Read_Daylight_Saving_Time);
            this.panel2.Controls.Add(this.Write_Local_Sensor_Settings);
            this.panel2.Controls.Add(this.Read_Local_Sensor_Settings);
            this.panel2.Controls.Add(this.Btn_Write_Card_Mask_Value);
            this.panel2.Controls.Add(this.Btn_Read_Card_Mask_Value);
            this.panel2.Controls.Add(this.Read_Sensors);
            this.panel2.Controls.Add(this.Trigger_Relay);
            this.panel2.Controls.Add(this.Read_Readers);
            this.panel2.Controls.Add(this.Stop_Process);
            this.panel2.Controls.Add(this.Manufacture_Settings);
            this.panel2.Controls.Add(this.Write_Readers);
            this.panel2.Controls.Add(this.Write_Relays);
            this.panel2.Controls.Add(this.Read_Relays);
            this.panel2.Controls.Add(this.Read_Device_Info);
            this.panel2.Controls.Add(this.Read_Device_Serial_Number);
            this.panel2.Controls.Add(this.Read_Device_Version);
            this.panel2.Controls.Add(this.Read_Device_Type);
            this.panel2.Controls.Add(this.Write_Device_Name);
            this.panel2.Controls.Add(this.Read_Device_Name);
            this.panel2.Controls.Add(this.Write_Time);
            this.panel2.Controls.Add(this.Read_Time);
            this.panel2.Controls.Add(this.Write_Date);
            this.panel2.Controls.Add(this.Read_Date);
            this.panel2.Controls.Add(this.Stop_Alarm_Signal);
            this.panel2.Controls.Add(this.Trigger_Alarm_Signal);
            this.panel2.Controls.Add(this.Stop_All_Relays);
            this.panel2.Controls.Add(this.Trigger_All_Relays);
            this.panel2.Controls.Add(this.Write_Deleting_Card);
            this.panel2.Controls.Add(this.Read_Deleting_Card);
            this.panel2.Controls.Add(this.Write_Presentation_Card);
            this.panel2.Controls.Add(this.Read_Presentation_Card);
            this.panel2.Controls.Add(this.Write_Work_Mode);
            this.panel2.Controls.Add(this.Read_Work_Mode);
            this.panel2.Controls.Add(this.Write_Baudrate);
            this.panel2.Controls.Add(this.Read_Baudrate);
            this.panel2.Controls.Add(this.Btn_Write_Alarm_Relay_Duration_of_Readers);
            this.panel2.Controls.Add(this.Btn_Read_Alarm_Relay_Duration_of_Readers);
            this.panel2.Controls.Add(this.Write_System_Started_Signal_Status);
            this.panel2.Controls.Add(this.Btn_Read_System_Started_Signal_Status);
            this.panel2.Controls.Add(this.Device_Num_Change);
            this.panel2.Controls.Add(this.Write_Device_Id);
            this.panel2.Controls.Add(this.Read_Device_Id);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1369, 414);
            this.panel2.TabIndex = 63;
            // 
            // Write_Language
            // 
            this.Write_Language.AutoSize = true;
            this.Write_Language.Location = new System.Drawing.Point(1072, 346);
            this.Write_Language.Name = "Write_Language";
            this.Write_Language.Size = new System.Drawing.Size(174, 23);
            this.Write_Language.TabIndex = 215;
            this.Write_Language.Text = "Write Language";
            this.Write_Language.UseVisualStyleBackColor = true;
            this.Write_Language.Click += new System.EventHandler(this.Write_Language_Click);
            // 
            // Read_Language
            // 
            this.Read_Language.AutoSize = true;
            this.Read_Language.Location = new System.Drawing.Point(1072, 317);
            this.Read_Language.Name = "Read_Language";
            this.Read_Language.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Read_Language.Size = new System.Drawing.Size(174, 23);
            this.Read_Language.TabIndex = 214;
            this.Read_Language.Text = "Read Language";
            this.Read_Language.UseVisualStyleBackColor = true;
            this.Read_Language.Click += new System.EventHandler(this.Read_Language_Click);
            // 
            // Write_Door_Sensor_Sensibility
            // 
            this.Write_Door_Sensor_Sensibility.AutoSize = true;
            this.Write_Door_Sensor_Sensibility.Location = new System.Drawing.Point(174, 375);
            this.Write_Door_Sensor_Sensibility.Name = "Write_Door_Sensor_Sensibility";
            this.Write_Door_Sensor_Sensibility.Size = new System.Drawing.Size(156, 23);
            this.Write_Door_Sensor_Sensibility.TabIndex = 213;
            this.Write_Door_Sensor_Sensibility.Text = "Write Door Sensor Sensibility";
            this.Write_Door_Sensor_Sensibility.UseVisualStyleBackColor = true;
            this.Write_Door_Sensor_Sensibility.Click += new System.EventHandler(this.Write_Door_Sensor_Sensibility_Click);
            // 
            // Read_Door_Sensor_Sensibility
            // 
            this.Read_Door_Sensor_Sensibility.AutoSize = true;
            this.Read_Door_Sensor_Sensibility.Location = new System.Drawing.Point(12, 375);
            this.Read_Door_Sensor_Sensibility.Name = "Read_Door_Sensor_Sensibility";
            this.Read_Door_Sensor_Sensibility.Size = new System.Drawing.Size(154, 23);
            this.Read_Door_Sensor_Sensibility.TabIndex = 212;
            this.Read_Door_Sensor_Sensibility.Text = "Read Door Sensor Sensibility";
            this.Read_Door_Sensor_Sensibility.UseVisualStyleBackColor = true;
            this.Read_Door_Sensor_Sensibility.Click += new System.EventHandler(this.Read_Door_Sensor_Sensibility_Click);
            // 
            // Write_Local_Sensor_Sensibility
            // 
            this.Write_Local_Sensor_Sensibility.AutoSize = true;
            this.Write_Local_Sensor_Sensibility.Location = new System.Drawing.Point(540, 375);
            this.Write_Local_Sensor_Sensibility.Name = "Write_Local_Sensor_Sensibility";
            this.Write_Local_Sensor_Sensibility.Size = new System.Drawing.Size(198, 23);
            this.Write_Local_Sensor_Sensibility.TabIndex = 211;
            this.Write_Local_Sensor_Sensibility.Text = "Write Local_Sensor Sensibility";
            this.Write_Local_Sensor_Sensibility.UseVisualStyleBackColor = true;
            this.Write_Local_Sensor_Sensibility.Click += new System.EventHandler(this.Write_Local_Sensor_Sensibility_Click);
            // 
            // Read_Local_Sensor_Sensibility
            // 
            this.Read_Local_Sensor_Sensibility.AutoSize = true;
            this.Read_Local_Sensor_Sensibility.Location = new System.Drawing.Point(336, 375);
            this.Read_Local_Sensor_Sensibility.Name = "Read_Local_Sensor_Sensibility";
            this.Read_Local_Sensor_Sensibility.Size = new System.Drawing.Size(198, 23);
            this.Read_Local_Sensor_Sensibility.TabIndex = 210;
            this.Read_Local_Sensor_Sensibility.Text = "Read Local Sensor Sensibility";
            this.Read_Local_Sensor_Sensibility.UseVisualStyleBackColor = true;
            this.Read_Local_Sensor_Sensibility.Click += new System.EventHandler(this.Read_Local_Sensor_Sensibility_Click);
            // 
            // Write_Crypto_Comm
            // 
            this.Write_Crypto_Comm.AutoSize = true;
            this.Write_Crypto_Comm.Location = new System.Drawing.Point(1072, 288);
            this.Write_Crypto_Comm.Name = "Write_Crypto_Comm";
            this.Write_Crypto_Comm.Size = new System.Drawing.Size(174, 23);
            this.Write_Crypto_Comm.TabIndex = 209;
            this.Write_Crypto_Comm.Text = "Write Crypto Comm";
            this.Write_Crypto_Comm.UseVisualStyleBackColor = true;
            this.Write_Crypto_Comm.Click += new System.EventHandler(this.Write_Crypto_Comm_Click);
            // 
            // Read_Crypto_Comm
            // 
            this.Read_Crypto_Comm.AutoSize = true;
            this.Read_Crypto_Comm.Location = new System.Drawing.Point(1072, 259);
            this.Read_Crypto_Comm.Name = "Read_Crypto_Comm";
            this.Read_Crypto_Comm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Read_Crypto_Comm.Size = new System.Drawing.Size(174, 23);
            this.Read_Crypto_Comm.TabIndex = 208;
            this.Read_Crypto_Comm.Text = "Read Crypto Comm";
            this.Read_Crypto_Comm.UseVisualStyleBackColor = true;
            this.Read_Crypto_Comm.Click += new System.EventHandler(this.Read_Crypto_Comm_Click);
            // 
            // Write_Mifare_Card_Settings
            // 
            this.Write_Mifare_Card_Settings.AutoSize = true;
            this.Write_Mifare_Card_Settings.Location = new System.Drawing.Point(908, 288);
            this.Write_Mifare_Card_Settings.Name = "Write_Mifare_Card_Settings";
            this.Write_Mifare_Card_Settings.Size = new System.Drawing.Size(158, 23);
            this.Write_Mifare_Card_Settings.TabIndex = 207;
            this.Write_Mifare_Card_Settings.Text = "Write Mifare Card Settings";
            this.Write_Mifare_Card_Settings.UseVisualStyleBackColor = true;
            this.Write_Mifare_Card_Settings.Click += new System.EventHandler(this.Write_Mifare_Card_Settings_Click);
            // 
            // Read_Mifare_Card_Settings
            // 
            this.Read_Mifare_Card_Settings.AutoSize = true;
            this.Read_Mifare_Card_Settings.Location = new System.Drawing.Point(744, 288);
            this.Read_Mifare_Card_Settings.Name = "Read_Mifare_Card_Settings";
            this.Read_Mifare_Card_Settings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Read_Mifare_Card_Settings.Size = new System.Drawing.Size(158, 23);
            this.Read_Mifare_Card_Settings.TabIndex = 206;
            this.Read_Mifare_Card_Settings.Text = "Read Mifare Card Settings";
            this.Read_Mifare_Card_Settings.UseVisualStyleBackColor = true;
            this.Read_Mifare_Card_Settings.Click += new System.EventHandler(this.Read_Mifare_Card_Settings_Click);
            // 
            // Write_Device_Options
            // 
            this.Write_Device_Options.AutoSize = true;
            this.Write_Device_Options.Location = new System.Drawing.Point(1072, 230);
            this.Write_Device_Options.Name = "Write_Device_Options";
            this.Write_Device_Options.Size = new System.Drawing.Size(174, 23);
            this.Write_Device_Options.TabIndex = 205;
            this.Write_Device_Options.Text = "Write Device Options";
            this.Write_Device_Options.UseVisualStyleBackColor = true;
            this.Write_Device_Options.Click += new System.EventHandler(this.Write_Device_Options_Click);
            // 
            // Read_Device_Options
            // 
            this.Read_Device_Options.AutoSize = true;
            this.Read_Device_Options.Location = new System.Drawing.Point(908, 230);
            this.Read_Device_Options.Name = "Read_Device_Options";
            this.Read_Device_Options.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Read_Device_Options.Size = new System.Drawing.Size(158, 23);
            this.Read_Device_Options.TabIndex = 204;
            this.Read_Device_Options.Text = "Read Device Options";
            this.Read_Device_Options.UseVisualStyleBackColor = true;
            this.Read_Device_Options.Click += new System.EventHandler(this.Read_Device_Options_Click);
            // 
            // Change_Password
            // 
            this.Change_Password.AutoSize = true;
            this.Change_Password.Location = new System.Drawing.Point(744, 201);
            this.Change_Password.Name = "Change_Password";
            this.Change_Password.Size = new System.Drawing.Size(158, 23);
            this.Change_Password.TabIndex = 203;
            this.Change_Password.Text = "Change Password";
            this.Change_Password.UseVisualStyleBackColor = true;
            this.Change_Password.Click += new System.EventHandler(this.Change_Password_Click);
            // 
            // Write_Network_Settings
            // 
            this.Write_Network_Settings.AutoSize = true;
            this.Write_Network_Settings.Location = new System.Drawing.Point(540, 288);
            this.Write_Network_Settings.Name = "Write_Network_Settings";
            this.Write_Network_Settings.Size = new System.Drawing.Size(198, 23);
            this.Write_Network_Settings.TabIndex = 200;
            this.Write_Network_Settings.Text = "Write Network Settings";
            this.Write_Network_Settings.UseVisualStyleBackColor = true;
            this.Write_Network_Settings.Click += new System.EventHandler(this.Write_Network_Settings_Click);
            // 
            // Btn_Read_Network_Settings
            // 
            this.Btn_Read_Network_Settings.AutoSize = true;
            this.Btn_Read_Network_Settings.Location = new System.Drawing.Point(336, 288);
            this.Btn_Read_Network_Settings.Name = "Btn_Read_Network_Settings";
            this.Btn_Read_Network_Settings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Btn_Read_Network_Settings.Size = new System.Drawing.Size(198, 23);
            this.Btn_Read_Network_Settings.TabIndex = 199;
            this.Btn_Read_Network_Settings.Text = "Read Network Settings";
            this.Btn_Read_Network_Settings.UseVisualStyleBackColor = true;
            this.Btn_Read_Network_Settings.Click += new System.EventHandler(this.Btn_Read_Network_Settings_Click);
            // 
            // Btn_Write_Access_Control_Status
            // 
            this.Btn_Write_Access_Control_Status.AutoSize = true;
            this.Btn_Write_Access_Control_Status.Location = new System.Drawing.Point(1072, 172);
            this.Btn_Write_Access_Control_Status.Name = "Btn_Write_Access_Control_Status";
            this.Btn_Write_Access_Control_Status.Size = new System.Drawing.Size(174, 23);
            this.Btn_Write_Access_Control_Status.TabIndex = 198;
            this.Btn_Write_Access_Control_Status.Text = "Write Access Control Status";
            this.Btn_Write_Access_Control_Status.UseVisualStyleBackColor = true;
            this.Btn_Write_Access_Control_Status.Click += new System.EventHandler(this.Btn_Write_Access_Control_Status_Click);
            // 
            // Btn_Read_Access_Control_Status
            // 
            this.Btn_Read_Access_Control_Status.AutoSize = true;
            this.Btn_Read_Access_Control_Status.Location = new System.Drawing.Point(1072, 143);
            this.Btn_Read_Access_Control_Status.Name = "Btn_Read_Access_Control_Status";
            this.Btn_Read_Access_Control_Status.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Btn_Read_Access_Control_Status.Size = new System.Drawing.Size(174, 23);
            this.Btn_Read_Access_Control_Status.TabIndex = 197;
            this.Btn_Read_Access_Control_Status.Text = "Read Access Control Status";
            this.Btn_Read_Access_Control_Status.UseVisualStyleBackColor = true;
            this.Btn_Read_Access_Control_Status.Click += new System.EventHandler(this.Btn_Read_Access_Control_Status_Click);
            // 
            // Write_Access_Groups
            // 
            this.Write_Access_Groups.AutoSize = true;
            this.Write_Access_Groups.Location = new System.Drawing.Point(744, 346);
            this.Write_Access_Groups.Name = "Write_Access_Groups";
            this.Write_Access_Groups.Size = new System.Drawing.Size(158, 23);
            this.Write_Access_Groups.TabIndex = 196;
            this.Write_Access_Groups.Text = "Write Access Groups";
            this.Write_Access_Groups.UseVisualStyleBackColor = true;
            this.Write_Access_Groups.Click += new System.EventHandler(this.Write_Access_Groups_Click);
            // 
            // Read_Access_Groups
            // 
            this.Read_Access_Groups.AutoSize = true;
            this.Read_Access_Groups.Location = new System.Drawing.Point(540, 346);
            this.Read_Access_Groups.Name = "Read_Access_Groups";
            this.Read_Access_Groups.Size = new System.Drawing.Size(198, 23);
            this.Read_Access_Groups.TabIndex = 195;
            this.Read_Access_Groups.Text = "Read Access Groups";
            this.Read_Access_Groups.UseVisualStyleBackColor = true;
            this.Read_Access_Groups.Click += new System.EventHandler(this.Read_Access_Group_Click);
            // 
            // Read_Access_Group_Count
            // 
            this.Read_Access_Group_Count.AutoSize = true;
            this.Read_Access_Group_Count.Location = new System.Drawing.Point(336, 346);
            this.Read_Access_Group_Count.Name = "Read_Access_Group_Count";
            this.Read_Access_Group_Count.Size = new System.Drawing.Size(198, 23);
            this.Read_Access_Group_Count.TabIndex = 194;
            this.Read_Access_Group_Count.Text = "Read Access Group Count";
            this.Read_Access_Group_Count.UseVisualStyleBackColor = true;
            this.Read_Access_Group_Count.Click += new System.EventHandler(this.Read_Access_Group_Count_Click);
            // 
            // Read_Time_Zone
            // 
            this.Read_Time_Zone.AutoSize = true;
            this.Read_Time_Zone.Location = new System.Drawing.Point(174, 346);
            this.Read_Time_Zone.Name = "Read_Time_Zone";
            this.Read_Time_Zone.Size = new System.Drawing.Size(156, 23);
            this.Read_Time_Zone.TabIndex = 193;
            this.Read_Time_Zone.Text = "Read Time Zone";
            this.Read_Time_Zone.UseVisualStyleBackColor = true;
            this.Read_Time_Zone.Click += new System.EventHandler(this.Read_Time_Zone_Click);
            // 
            // Read_Time_Zone_Count
            // 
            this.Read_Time_Zone_Count.AutoSize = true;
            this.Read_Time_Zone_Count.Location = new System.Drawing.Point(12, 346);
            this.Read_Time_Zone_Count.Name = "Read_Time_Zone_Count";
            this.Read_Time_Zone_Count.Size = new System.Drawing.Size(156, 23);
            this.Read_Time_Zone_Count.TabIndex = 192;
            this.Read_Time_Zone_Count.Text = "Read Time Zone Count";
            this.Read_Time_Zone_Count.UseVisualStyleBackColor = true;
            this.Read_Time_Zone_Count.Click += new System.EventHandler(this.Read_Time_Zone_Count_Click);
            // 
            // Read_Door_Zone
            // 
            this.Read_Door_Zone.AutoSize = true;
            this.Read_Door_Zone.Location = new System.Drawing.Point(908, 317);
            this.Read_Door_Zone.Name = "Read_Door_Zone";
            this.Read_Door_Zone.Size = new System.Drawing.Size(158, 23);
            this.Read_Door_Zone.TabIndex = 191;
            this.Read_Door_Zone.Text = "Read Door Zone";
            this.Read_Door_Zone.UseVisualStyleBackColor = true;
            this.Read_Door_Zone.Click += new System.EventHandler(this.Read_Door_Zone_Click);
            // 
            // Read_Door_Zone_Count
            // 
            this.Read_Door_Zone_Count.AutoSize = true;
            this.Read_Door_Zone_Count.Location = new System.Drawing.Point(744, 317);
            this.Read_Door_Zone_Count.Name = "Read_Door_Zone_Count";
            this.Read_Door_Zone_Count.Size = new System.Drawing.Size(158, 23);
            this.Read_Door_Zone_Count.TabIndex = 190;
            this.Read_Door_Zone_Count.Text = "Read Door Zone Count";
            this.Read_Door_Zone_Count.UseVisualStyleBackColor = true;
            this.Read_Door_Zone_Count.Click += new System.EventHandler(this.Read_Door_Zone_Count_Click);
            // 
            // Read_Holiday
            // 
            this.Read_Holiday.AutoSize = true;
            this.Read_Holiday.Location = new System.Drawing.Point(540, 317);
            this.Read_Holiday.Name = "Read_Holiday";
            this.Read_Holiday.Size = new System.Drawing.Size(198, 23);
            this.Read_Holiday.TabIndex = 189;
            this.Read_Holiday.Text = "Read Holiday";
            this.Read_Holiday.UseVisualStyleBackColor = true;
            this.Read_Holiday.Click += new System.EventHandler(this.Read_Holiday_Click);
            // 
            // Read_Holidays_Count
            // 
            this.Read_Holidays_Count.AutoSize = true;
            this.Read_Holidays_Count.Location = new System.Drawing.Point(336, 317);
            this.Read_Holidays_Count.Name = "Read_Holidays_Count";
            this.Read_Holidays_Count.Size = new System.Drawing.Size(198, 23);
            this.Read_Holidays_Count.TabIndex = 188;
            this.Read_Holidays_Count.Text = "Read Holidays Count";
            this.Read_Holidays_Count.UseVisualStyleBackColor = true;
            this.Read_Holidays_Count.Click += new System.EventHandler(this.Read_Holidays_Count_Click);
            // 
            // Erase_All_Access_Conf
            // 
            this.Erase_All_Access_Conf.AutoSize = true;
            this.Erase_All_Access_Conf.Location = new System.Drawing.Point(908, 346);
            this.Erase_All_Access_Conf.Name = "Erase_All_Access_Conf";
            this.Erase_All_Access_Conf.Size = new System.Drawing.Size(158, 23);
            this.Erase_All_Access_Conf.TabIndex = 187;
            this.Erase_All_Access_Conf.Text = "Erase All Access Conf";
            this.Erase_All_Access_Conf.UseVisualStyleBackColor = true;
            this.Erase_All_Access_Conf.Click += new System.EventHandler(this.Erase_All_Access_Conf_Click);
            // 
            // Read_Time_Code
            // 
            this.Read_Time_Code.AutoSize = true;
            this.Read_Time_Code.Location = new System.Drawing.Point(174, 317);
            this.Read_Time_Code.Name = "Read_Time_Code";
            this.Read_Time_Code.Size = new System.Drawing.Size(156, 23);
            this.Read_Time_Code.TabIndex = 186;
            this.Read_Time_Code.Text = "Read Time Code";
            this.Read_Time_Code.UseVisualStyleBackColor = true;
            this.Read_Time_Code.Click += new System.EventHandler(this.Read_Time_Code_Click);
            // 
            // Read_Time_Code_Count
            // 
            this.Read_Time_Code_Count.AutoSize = true;
            this.Read_Time_Code_Count.Location = new System.Drawing.Point(12, 317);
            this.Read_Time_Code_Count.Name = "Read_Time_Code_Count";
            this.Read_Time_Code_Count.Size = new System.Drawing.Size(156, 23);
            this.Read_Time_Code_Count.TabIndex = 185;
            this.Read_Time_Code_Count.Text = "Read Time Code Count";
            this.Read_Time_Code_Count.UseVisualStyleBackColor = true;
            this.Read_Time_Code_Count.Click += new System.EventHandler(this.Read_Time_Code_Count_Click);
            // 
            // Device_Port
            // 
            this.Device_Port.Location = new System.Drawing.Point(226, 19);
            this.Device_Port.MaxLength = 6;
            this.Device_Port.Name = "Device_Port";
            this.Device_Port.Size = new System.Drawing.Size(100, 20);
            this.Device_Port.TabIndex = 184;
            this.Device_Port.Text = "0";
            this.Device_Port.TextChanged += new System.EventHandler(this.Device_IP_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(194, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 183;
            this.label9.Text = "Port:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 182;
            this.label8.Text = "IP No:";
            // 
            // Device_IP
            // 
            this.Device_IP.Location = new System.Drawing.Point(54, 19);
            this.Device_IP.Name = "Device_IP";
            this.Device_IP.Size = new System.Drawing.Size(114, 20);
            this.Device_IP.TabIndex = 181;
            this.Device_IP.Text = "0.0.0.0";
            this.Device_IP.TextChanged += new System.EventHandler(this.Device_IP_TextChanged);
            // 
            // Write_Default_Key
            // 
            this.Write_Default_Key.AutoSize = true;
            this.Write_Default_Key.Location = new System.Drawing.Point(1072, 201);
            this.Write_Default_Key.Name = "Write_Default_Key";
            this.Write_Default_Key.Size = new System.Drawing.Size(174, 23);
            this.Write_Default_Key.TabIndex = 180;
            this.Write_Default_Key.Text = "Write Default Key";
            this.Write_Default_Key.UseVisualStyleBackColor = true;
            this.Write_Default_Key.Click += new System.EventHandler(this.Write_Default_Key_Click);
            // 
            // Device_Control
            // 
            this.Device_Control.AutoSize = true;
            this.Device_Control.Location = new System.Drawing.Point(12, 56);
            this.Device_Control.Name = "Device_Control";
            this.Device_Control.Size = new System.Drawing.Size(156, 23);
            this.Device_Control.TabIndex = 178;
            this.Device_Control.Text = "Device Control";
            this.Device_Control.UseVisualStyleBackColor = true;
            this.Device_Control.Click += new System.EventHandler(this.Device_Control_Click);
            // 
            // Disconnect
            // 
            this.Disconnect.AutoSize = true;
            this.Disconnect.Location = new System.Drawing.Point(1072, 56);
            this.Disconnect.Name = "Disconnect";
            this.Disconnect.Size = new System.Drawing.Size(174, 23);
            this.Disconnect.TabIndex = 177;
            this.Disconnect.Text = "Disconnect";
            this.Disconnect.UseVisualStyleBackColor = true;
            this.Disconnect.Click += new System.EventHandler(this.Disconnect_Click);
            // 
            // Write_Ethernet_Read_Card_Mode
            // 
            this.Write_Ethernet_Read_Card_Mode.AutoSize = true;
            this.Write_Ethernet_Read_Card_Mode.Location = new System.Drawing.Point(1072, 114);
            this.Write_Ethernet_Read_Card_Mode.Name = "Write_Ethernet_Read_Card_Mode";
            this.Write_Ethernet_Read_Card_Mode.Size = new System.Drawing.Size(174, 23);
            this.Write_Ethernet_Read_Card_Mode.TabIndex = 176;
            this.Write_Ethernet_Read_Card_Mode.Text = "Write Ethernet Read Card Mode";
            this.Write_Ethernet_Read_Card_Mode.UseVisualStyleBackColor = true;
            this.Write_Ethernet_Read_Card_Mode.Click += new System.EventHandler(this.Write_Ethernet_Read_Card_Mode_Click);
            // 
            // Read_Ethernet_Read_Card_Mode
            // 
            this.Read_Ethernet_Read_Card_Mode.AutoSize = true;
            this.Read_Ethernet_Read_Card_Mode.Location = new System.Drawing.Point(1072, 85);
            this.Read_Ethernet_Read_Card_Mode.Name = "Read_Ethernet_Read_Card_Mode";
            this.Read_Ethernet_Read_Card_Mode.Size = new System.Drawing.Size(174, 23);
            this.Read_Ethernet_Read_Card_Mode.TabIndex = 175;
            this.Read_Ethernet_Read_Card_Mode.Text = "Read Ethernet Read Card Mode";
            this.Read_Ethernet_Read_Card_Mode.UseVisualStyleBackColor = true;
            this.Read_Ethernet_Read_Card_Mode.Click += new System.EventHandler(this.Read_Ethernet_Read_Card_Mode_Click);
            // 
            // Write_Group_Access_Zones
            // 
            this.Write_Group_Access_Zones.AutoSize = true;
            this.Write_Group_Access_Zones.Location = new System.Drawing.Point(174, 288);
            this.Write_Group_Access_Zones.Name = "Write_Group_Access_Zones";
            this.Write_Group_Access_Zones.Size = new System.Drawing.Size(156, 23);
            this.Write_Group_Access_Zones.TabIndex = 174;
            this.Write_Group_Access_Zones.Text = "Write Group Access Zones";
            this.Write_Group_Access_Zones.UseVisualStyleBackColor = true;
            this.Write_Group_Access_Zones.Click += new System.EventHandler(this.Write_Group_Access_Zones_Click);
            // 
            // Read_Group_Access_Zones
            // 
            this.Read_Group_Access_Zones.AutoSize = true;
            this.Read_Group_Access_Zones.Location = new System.Drawing.Point(12, 288);
            this.Read_Group_Access_Zones.Name = "Read_Group_Access_Zones";
            this.Read_Group_Access_Zones.Size = new System.Drawing.Size(156, 23);
            this.Read_Group_Access_Zones.TabIndex = 173;
            this.Read_Group_Access_Zones.Text = "Read Group Access Zones";
            this.Read_Group_Access_Zones.UseVisualStyleBackColor = true;
            this.Read_Group_Access_Zones.Click += new System.EventHandler(this.Read_Group_Access_Zones_Click);
            // 
            // Write_TimeSync_Mode
            // 
            this.Write_TimeSync_Mode.AutoSize = true;
            this.Write_TimeSync_Mode.Location = new System.Drawing.Point(908, 259);
            this.Write_TimeSync_Mode.Name = "Write_TimeSync_Mode";
            this.Write_TimeSync_Mode.Size = new System.Drawing.Size(158, 23);
            this.Write_TimeSync_Mode.TabIndex = 172;
            this.Write_TimeSync_Mode.Text = "Write TimeSync Mode";
            this.Write_TimeSync_Mode.UseVisualStyleBackColor = true;
            this.Write_TimeSync_Mode.Click += new System.EventHandler(this.Write_TimeSync_Mode_Click);
            // 
            // Read_TimeSync_Mode
            // 
            this.Read_TimeSync_Mode.AutoSize = true;
            this.Read_TimeSync_Mode.Location = new System.Drawing.Point(744, 259);
            this.Read_TimeSync_Mode.Name = "Read_TimeSync_Mode";
            this.Read_TimeSync_Mode.Size = new System.Drawing.Size(158, 23);
            this.Read_TimeSync_Mode.TabIndex = 171;
            this.Read_TimeSync_Mode.Text = "Read TimeSync Mode";
            this.Read_TimeSync_Mode.UseVisualStyleBackColor = true;
            this.Read_TimeSync_Mode.Click += new System.EventHandler(this.Read_TimeSync_Mode_Click);
            // 
            // Write_Daylight_Saving_Time
            // 
            this.Write_Daylight_Saving_Time.AutoSize = true;
            this.Write_Daylight_Saving_Time.Location = new System.Drawing.Point(540, 259);
            this.Write_Daylight_Saving_Time.Name = "Write_Daylight_Saving_Time";
            this.Write_Daylight_Saving_Time.Size = new System.Drawing.Size(198, 23);
            this.Write_Daylight_Saving_Time.TabIndex = 170;
            this.Write_Daylight_Saving_Time.Text = "Write Daylight Saving Time";
            this.Write_Daylight_Saving_Time.UseVisualStyleBackColor = true;
            this.Write_Daylight_Saving_Time.Click += new System.EventHandler(this.Write_Daylight_Saving_Time_Click);
            // 
            // Read_Daylight_Saving_Time
            // 
            this.Read_Daylight_Saving_Time.AutoSize = true;
            this.Read_Daylight_Saving_Time.Location = new System.Drawing.Point(336, 259);
            this.Read_Daylight_Saving_Time.Name = "Read_Daylight_Saving_Time";
            this.Read_Daylight_Saving_Time.Size = new System.Drawing.Size(198, 23);
            this.Read_Daylight_Saving_Time.TabIndex = 169;
            this.Read_Daylight_Saving_Time.Text = "Read Daylight Saving Time";
            this.Read_Daylight_Saving_Time.UseVisualStyleBackColor = true;
            this.Read_Daylight_Saving_Time.Click += new System.EventHandler(this.Read_Daylight_Saving_Time_Click);
            // 
            // Write_Local_Sensor_Settings
            // 
            this.Write_Local_Sensor_Settings.AutoSize = true;
            this.Write_Local_Sensor_Settings.Location = new System.Drawing.Point(174, 259);
            this.Write_Local_Sensor_Settings.Name = "Write_Local_Sensor_Settings";
            this.Write_Local_Sensor_Settings.Size = new System.Drawing.Size(156, 23);
            this.Write_Local_Sensor_Settings.TabIndex = 168;
            this.Write_Local_Sensor_Settings.Text = "Write Local Sensor Settings";
            this.Write_Local_Sensor_Settings.UseVisualStyleBackColor = true;
            this.Write_Local_Sensor_Settings.Click += new System.EventHandler(this.Write_Local_Sensor_Settings_Click);
            // 
            // Read_Local_Sensor_Settings
            // 
            this.Read_Local_Sensor_Settings.AutoSize = true;
            this.Read_Local_Sensor_Settings.Location = new System.Drawing.Point(12, 259);
            this.Read_Local_Sensor_Settings.Name = "Read_Local_Sensor_Settings";
            this.Read_Local_Sensor_Settings.Size = new System.Drawing.Size(156, 23);
            this.Read_Local_Sensor_Settings.TabIndex = 167;
            this.Read_Local_Sensor_Settings.Text = "Read Local Sensor Settings";
            this.Read_Local_Sensor_Settings.UseVisualStyleBackColor = true;
            this.Read_Local_Sensor_Settings.Click += new System.EventHandler(this.Read_Local_Sensor_Settings_Click);
            // 
            // Btn_Write_Card_Mask_Value
            // 
            this.Btn_Write_Card_Mask_Value.AutoSize = true;
            this.Btn_Write_Card_Mask_Value.Location = new System.Drawing.Point(744, 230);
            this.Btn_Write_Card_Mask_Value.Name = "Btn_Write_Card_Mask_Value";
            this.Btn_Write_Card_Mask_Value.Size = new System.Drawing.Size(158, 23);
            this.Btn_Write_Card_Mask_Value.TabIndex = 166;
            this.Btn_Write_Card_Mask_Value.Text = "Write Card Mask Value";
            this.Btn_Write_Card_Mask_Value.UseVisualStyleBackColor = true;
            this.Btn_Write_Card_Mask_Value.Click += new System.EventHandler(this.Btn_Write_Card_Mask_Value_Click);
            // 
            // Btn_Read_Card_Mask_Value
            // 
            this.Btn_Read_Card_Mask_Value.AutoSize = true;
            this.Btn_Read_Card_Mask_Value.Location = new System.Drawing.Point(540, 230);
            this.Btn_Read_Card_Mask_Value.Name = "Btn_Read_Card_Mask_Value";
            this.Btn_Read_Card_Mask_Value.Size = new System.Drawing.Size(198, 23);
            this.Btn_Read_Card_Mask_Value.TabIndex = 165;
            this.Btn_Read_Card_Mask_Value.Text = "Read Card Mask Value";
            this.Btn_Read_Card_Mask_Value.UseVisualStyleBackColor = true;
            this.Btn_Read_Card_Mask_Value.Click += new System.EventHandler(this.Btn_Read_Card_Mask_Value_Click);
            // 
            // Read_Sensors
            // 
            this.Read_Sensors.AutoSize = true;
            this.Read_Sensors.Location = new System.Drawing.Point(336, 230);
            this.Read_Sensors.Name = "Read_Sensors";
            this.Read_Sensors.Size = new System.Drawing.Size(198, 23);
            this.Read_Sensors.TabIndex = 164;
            this.Read_Sensors.Text = "Read Sensors";
            this.Read_Sensors.UseVisualStyleBackColor = true;
            this.Read_Sensors.Click += new System.EventHandler(this.Read_Sensors_Click);
            // 
            // Trigger_Relay
            // 
            this.Trigger_Relay.AutoSize = true;
            this.Trigger_Relay.Location = new System.Drawing.Point(908, 201);
            this.Trigger_Relay.Name = "Trigger_Relay";
            this.Trigger_Relay.Size = new System.Drawing.Size(158, 23);
            this.Trigger_Relay.TabIndex = 163;
            this.Trigger_Relay.Text = "Trigger Relay";
            this.Trigger_Relay.UseVisualStyleBackColor = true;
            this.Trigger_Relay.Click += new System.EventHandler(this.Trigger_Relay_Click);
            // 
            // Read_Readers
            // 
            this.Read_Readers.AutoSize = true;
            this.Read_Readers.Location = new System.Drawing.Point(12, 230);
            this.Read_Readers.Name = "Read_Readers";
            this.Read_Readers.Size = new System.Drawing.Size(156, 23);
            this.Read_Readers.TabIndex = 160;
            this.Read_Readers.Text = "Read Readers";
            this.Read_Readers.UseVisualStyleBackColor = true;
            this.Read_Readers.Click += new System.EventHandler(this.Read_Readers_Click);
            // 
            // Stop_Process
            // 
            this.Stop_Process.AutoSize = true;
            this.Stop_Process.Location = new System.Drawing.Point(908, 56);
            this.Stop_Process.Name = "Stop_Process";
            this.Stop_Process.Size = new System.Drawing.Size(158, 23);
            this.Stop_Process.TabIndex = 130;
            this.Stop_Process.Text = "Stop Process";
            this.Stop_Process.UseVisualStyleBackColor = true;
            this.Stop_Process.Click += new System.EventHandler(this.Stop_Process_Click);
            // 
            // Manufacture_Settings
            // 
            this.Manufacture_Settings.AutoSize = true;
            this.Manufacture_Settings.Location = new System.Drawing.Point(174, 201);
            this.Manufacture_Settings.Name = "Manufacture_Settings";
            this.Manufacture_Settings.Size = new System.Drawing.Size(156, 23);
            this.Manufacture_Settings.TabIndex = 129;
            this.Manufacture_Settings.Text = "Manufacture Settings";
            this.Manufacture_Settings.UseVisualStyleBackColor = true;
            this.Manufacture_Settings.Click += new System.EventHandler(this.Manufacture_Settings_Click);
            // 
            // Write_Readers
            // 
            this.Write_Readers.AutoSize = true;
            this.Write_Readers.Location = new System.Drawing.Point(174, 230);
            this.Write_Readers.Name = "Write_Readers";
            this.Write_Readers.Size = new System.Drawing.Size(156, 23);
            this.Write_Readers.TabIndex = 122;
            this.Write_Readers.Text = "Write Readers";
            this.Write_Readers.UseVisualStyleBackColor = true;
            this.Write_Readers.Click += new System.EventHandler(this.Write_Readers_Click);
            // 
            // Write_Relays
            // 
            this.Write_Relays.AutoSize = true;
            this.Write_Relays.Location = new System.Drawing.Point(540, 201);
            this.Write_Relays.Name = "Write_Relays";
            this.Write_Relays.Size = new System.Drawing.Size(198, 23);
            this.Write_Relays.TabIndex = 121;
            this.Write_Relays.Text = "Write Relays";
            this.Write_Relays.UseVisualStyleBackColor = true;
            this.Write_Relays.Click += new System.EventHandler(this.Write_Relays_Click);
            // 
            // Read_Relays
            // 
            this.Read_Relays.AutoSize = true;
            this.Read_Relays.Location = new System.Drawing.Point(336, 201);
            this.Read_Relays.Name = "Read_Relays";
            this.Read_Relays.Size = new System.Drawing.Size(198, 23);
            this.Read_Relays.TabIndex = 120;
            this.Read_Relays.Text = "Read Relays";
            this.Read_Relays.UseVisualStyleBackColor = true;
            this.Read_Relays.Click += new System.EventHandler(this.Read_Relays_Click);
            // 
            // Read_Device_Info
            // 
            this.Read_Device_Info.AutoSize = true;
            this.Read_Device_Info.Location = new System.Drawing.Point(744, 56);
            this.Read_Device_Info.Name = "Read_Device_Info";
            this.Read_Device_Info.Size = new System.Drawing.Size(158, 23);
            this.Read_Device_Info.TabIndex = 91;
            this.Read_Device_Info.Text = "Read Device Info";
            this.Read_Device_Info.UseVisualStyleBackColor = true;
            this.Read_Device_Info.Click += new System.EventHandler(this.Read_Device_Info_Click);
            // 
            // Read_Device_Serial_Number
            // 
            this.Read_Device_Serial_Number.AutoSize = true;
            this.Read_Device_Serial_Number.Location = new System.Drawing.Point(12, 201);
            this.Read_Device_Serial_Number.Name = "Read_Device_Serial_Number";
            this.Read_Device_Serial_Number.Size = new System.Drawing.Size(156, 23);
            this.Read_Device_Serial_Number.TabIndex = 90;
            this.Read_Device_Serial_Number.Text = "Read Device Serial Number";
            this.Read_Device_Serial_Number.UseVisualStyleBackColor = true;
            this.Read_Device_Serial_Number.Click += new System.EventHandler(this.Read_Device_Serial_Number_Click);
            // 
            // Read_Device_Version
            // 
            this.Read_Device_Version.AutoSize = true;
            this.Read_Device_Version.Location = new System.Drawing.Point(908, 172);
            this.Read_Device_Version.Name = "Read_Device_Version";
            this.Read_Device_Version.Size = new System.Drawing.Size(158, 23);
            this.Read_Device_Version.TabIndex = 89;
            this.Read_Device_Version.Text = "Read Device Version";
            this.Read_Device_Version.UseVisualStyleBackColor = true;
            this.Read_Device_Version.Click += new System.EventHandler(this.Read_Device_Version_Click);
            // 
            // Read_Device_Type
            // 
            this.Read_Device_Type.AutoSize = true;
            this.Read_Device_Type.Location = new System.Drawing.Point(744, 172);
            this.Read_Device_Type.Name = "Read_Device_Type";
            this.Read_Device_Type.Size = new System.Drawing.Size(158, 23);
            this.Read_Device_Type.TabIndex = 88;
            this.Read_Device_Type.Text = "Read Device Type";
            this.Read_Device_Type.UseVisualStyleBackColor = true;
            this.Read_Device_Type.Click += new System.EventHandler(this.Read_Device_Type_Click);
            // 
            // Write_Device_Name
            // 
            this.Write_Device_Name.AutoSize = true;
            this.Write_Device_Name.Location = new System.Drawing.Point(540, 172);
            this.Write_Device_Name.Name = "Write_Device_Name";
            this.Write_Device_Name.Size = new System.Drawing.Size(198, 23);
            this.Write_Device_Name.TabIndex = 87;
            this.Write_Device_Name.Text = "Write Device Name";
            this.Write_Device_Name.UseVisualStyleBackColor = true;
            this.Write_Device_Name.Click += new System.EventHandler(this.Write_Device_Name_Click);
            // 
            // Read_Device_Name
            // 
            this.Read_Device_Name.AutoSize = true;
            this.Read_Device_Name.Location = new System.Drawing.Point(336, 172);
            this.Read_Device_Name.Name = "Read_Device_Name";
            this.Read_Device_Name.Size = new System.Drawing.Size(198, 23);
            this.Read_Device_Name.TabIndex = 86;
            this.Read_Device_Name.Text = "Read Device Name";
            this.Read_Device_Name.UseVisualStyleBackColor = true;
            this.Read_Device_Name.Click += new System.EventHandler(this.Read_Device_Name_Click);
            // 
            // Write_Time
            // 
            this.Write_Time.AutoSize = true;
            this.Write_Time.Location = new System.Drawing.Point(174, 172);
            this.Write_Time.Name = "Write_Time";
            this.Write_Time.Size = new System.Drawing.Size(156, 23);
            this.Write_Time.TabIndex = 85;
            this.Write_Time.Text = "Write Time";
            this.Write_Time.UseVisualStyleBackColor = true;
            this.Write_Time.Click += new System.EventHandler(this.Write_Time_Click);
            // 
            // Read_Time
            // 
            this.Read_Time.AutoSize = true;
            this.Read_Time.Location = new System.Drawing.Point(12, 172);
            this.Read_Time.Name = "Read_Time";
            this.Read_Time.Size = new System.Drawing.Size(156, 23);
            this.Read_Time.TabIndex = 84;
            this.Read_Time.Text = "Read Time";
            this.Read_Time.UseVisualStyleBackColor = true;
            this.Read_Time.Click += new System.EventHandler(this.Read_Time_Click);
            // 
            // Write_Date
            // 
            this.Write_Date.AutoSize = true;
            this.Write_Date.Location = new System.Drawing.Point(908, 143);
            this.Write_Date.Name = "Write_Date";
            this.Write_Date.Size = new System.Drawing.Size(158, 23);
            this.Write_Date.TabIndex = 83;
            this.Write_Date.Text = "Write Date";
            this.Write_Date.UseVisualStyleBackColor = true;
            this.Write_Date.Click += new System.EventHandler(this.Write_Date_Click);
            // 
            // Read_Date
            // 
            this.Read_Date.AutoSize = true;
            this.Read_Date.Location = new System.Drawing.Point(744, 143);
            this.Read_Date.Name = "Read_Date";
            this.Read_Date.Size = new System.Drawing.Size(158, 23);
            this.Read_Date.TabIndex = 82;
            this.Read_Date.Text = "Read Date";
            this.Read_Date.UseVisualStyleBackColor = true;
            this.Read_Date.Click += new System.EventHandler(this.Read_Date_Click);
            // 
            // Stop_Alarm_Signal
            // 
            this.Stop_Alarm_Signal.AutoSize = true;
            this.Stop_Alarm_Signal.Location = new System.Drawing.Point(540, 143);
            this.Stop_Alarm_Signal.Name = "Stop_Alarm_Signal";
            this.Stop_Alarm_Signal.Size = new System.Drawing.Size(198, 23);
            this.Stop_Alarm_Signal.TabIndex = 81;
            this.Stop_Alarm_Signal.Text = "Stop Alarm Signal";
            this.Stop_Alarm_Signal.UseVisualStyleBackColor = true;
            this.Stop_Alarm_Signal.Click += new System.EventHandler(this.Stop_Alarm_Signal_Click);
            // 
            // Trigger_Alarm_Signal
            // 
            this.Trigger_Alarm_Signal.AutoSize = true;
            this.Trigger_Alarm_Signal.Location = new System.Drawing.Point(336, 143);
            this.Trigger_Alarm_Signal.Name = "Trigger_Alarm_Signal";
            this.Trigger_Alarm_Signal.Size = new System.Drawing.Size(198, 23);
            this.Trigger_Alarm_Signal.TabIndex = 80;
            this.Trigger_Alarm_Signal.Text = "Trigger Alarm Signal";
            this.Trigger_Alarm_Signal.UseVisualStyleBackColor = true;
            this.Trigger_Alarm_Signal.Click += new System.EventHandler(this.Trigger_Alarm_Signal_Click);
            // 
            // Stop_All_Relays
            // 
            this.Stop_All_Relays.AutoSize = true;
            this.Stop_All_Relays.Location = new System.Drawing.Point(174, 143);
            this.Stop_All_Relays.Name = "Stop_All_Relays";
            this.Stop_All_Relays.Size = new System.Drawing.Size(156, 23);
            this.Stop_All_Relays.TabIndex = 79;
            this.Stop_All_Relays.Text = "Stop All Relays";
            this.Stop_All_Relays.UseVisualStyleBackColor = true;
            this.Stop_All_Relays.Click += new System.EventHandler(this.Stop_All_Relays_Click);
            // 
            // Trigger_All_Relays
            // 
            this.Trigger_All_Relays.AutoSize = true;
            this.Trigger_All_Relays.Location = new System.Drawing.Point(12, 143);
            this.Trigger_All_Relays.Name = "Trigger_All_Relays";
            this.Trigger_All_Relays.Size = new System.Drawing.Size(156, 23);
            this.Trigger_All_Relays.TabIndex = 78;
            this.Trigger_All_Relays.Text = "Trigger All Relays";
            this.Trigger_All_Relays.UseVisualStyleBackColor = true;
            this.Trigger_All_Relays.Click += new System.EventHandler(this.Trigger_All_Relays_Click);
            // 
            // Write_Deleting_Card
            // 
            this.Write_Deleting_Card.AutoSize = true;
            this.Write_Deleting_Card.Location = new System.Drawing.Point(908, 114);
            this.Write_Deleting_Card.Name = "Write_Deleting_Card";
            this.Write_Deleting_Card.Size = new System.Drawing.Size(158, 23);
            this.Write_Deleting_Card.TabIndex = 77;
            this.Write_Deleting_Card.Text = "Write Deleting Card";
            this.Write_Deleting_Card.UseVisualStyleBackColor = true;
            this.Write_Deleting_Card.Click += new System.EventHandler(this.Write_Deleting_Card_Click);
            // 
            // Read_Deleting_Card
            // 
            this.Read_Deleting_Card.AutoSize = true;
            this.Read_Deleting_Card.Location = new System.Drawing.Point(744, 114);
            this.Read_Deleting_Card.Name = "Read_Deleting_Card";
            this.Read_Deleting_Card.Size = new System.Drawing.Size(158, 23);
            this.Read_Deleting_Card.TabIndex = 76;
            this.Read_Deleting_Card.Text = "Read Deleting Card";
            this.Read_Deleting_Card.UseVisualStyleBackColor = true;
            this.Read_Deleting_Card.Click += new System.EventHandler(this.Read_Deleting_Card_Click);
            // 
            // Write_Presentation_Card
            // 
            this.Write_Presentation_Card.AutoSize = true;
            this.Write_Presentation_Card.Location = new System.Drawing.Point(540, 114);
            this.Write_Presentation_Card.Name = "Write_Presentation_Card";
            this.Write_Presentation_Card.Size = new System.Drawing.Size(198, 23);
            this.Write_Presentation_Card.TabIndex = 75;
            this.Write_Presentation_Card.Text = "Write Presentation Card";
            this.Write_Presentation_Card.UseVisualStyleBackColor = true;
            this.Write_Presentation_Card.Click += new System.EventHandler(this.Write_Presentation_Card_Click);
            // 
            // Read_Presentation_Card
            // 
            this.Read_Presentation_Card.AutoSize = true;
            this.Read_Presentation_Card.Location = new System.Drawing.Point(336, 114);
            this.Read_Presentation_Card.Name = "Read_Presentation_Card";
            this.Read_Presentation_Card.Size = new System.Drawing.Size(198, 23);
            this.Read_Presentation_Card.TabIndex = 74;
            this.Read_Presentation_Card.Text = "Read Presentation Card";
            this.Read_Presentation_Card.UseVisualStyleBackColor = true;
            this.Read_Presentation_Card.Click += new System.EventHandler(this.Read_Presentation_Card_Click);
            // 
            // Write_Work_Mode
            // 
            this.Write_Work_Mode.AutoSize = true;
            this.Write_Work_Mode.Location = new System.Drawing.Point(174, 114);
            this.Write_Work_Mode.Name = "Write_Work_Mode";
            this.Write_Work_Mode.Size = new System.Drawing.Size(156, 23);
            this.Write_Work_Mode.TabIndex = 73;
            this.Write_Work_Mode.Text = "Write Work Mode";
            this.Write_Work_Mode.UseVisualStyleBackColor = true;
            this.Write_Work_Mode.Click += new System.EventHandler(this.Write_Work_Mode_Click);
            // 
            // Read_Work_Mode
            // 
            this.Read_Work_Mode.AutoSize = true;
            this.Read_Work_Mode.Location = new System.Drawing.Point(12, 114);
            this.Read_Work_Mode.Name = "Read_Work_Mode";
            this.Read_Work_Mode.Size = new System.Drawing.Size(156, 23);
            this.Read_Work_Mode.TabIndex = 72;
            this.Read_Work_Mode.Text = "Read Work Mode";
            this.Read_Work_Mode.UseVisualStyleBackColor = true;
            this.Read_Work_Mode.Click += new System.EventHandler(this.Read_Work_Mode_Click);
            // 
            // Write_Baudrate
            // 
            this.Write_Baudrate.AutoSize = true;
            this.Write_Baudrate.Location = new System.Drawing.Point(908, 85);
            this.Write_Baudrate.Name = "Write_Baudrate";
            this.Write_Baudrate.Size = new System.Drawing.Size(158, 23);
            this.Write_Baudrate.TabIndex = 71;
            this.Write_Baudrate.Text = "Write Baudrate";
            this.Write_Baudrate.UseVisualStyleBackColor = true;
            this.Write_Baudrate.Click += new System.EventHandler(this.Write_Baudrate_Click);
            // 
            // Read_Baudrate
            // 
            this.Read_Baudrate.AutoSize = true;
            this.Read_Baudrate.Location = new System.Drawing.Point(744, 85);
            this.Read_Baudrate.Name = "Read_Baudrate";
            this.Read_Baudrate.Size = new System.Drawing.Size(158, 23);
            this.Read_Baudrate.TabIndex = 70;
            this.Read_Baudrate.Text = "Read Baudrate";
            this.Read_Baudrate.UseVisualStyleBackColor = true;
            this.Read_Baudrate.Click += new System.EventHandler(this.Read_Baudrate_Click);
            // 
            // Btn_Write_Alarm_Relay_Duration_of_Readers
            // 
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.AutoSize = true;
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.Location = new System.Drawing.Point(540, 85);
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.Name = "Btn_Write_Alarm_Relay_Duration_of_Readers";
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.Size = new System.Drawing.Size(199, 23);
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.TabIndex = 69;
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.Text = "Write Alarm Relay Duration of Readers";
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.UseVisualStyleBackColor = true;
            this.Btn_Write_Alarm_Relay_Duration_of_Readers.Click += new System.EventHandler(this.Write_Alarm_Relay_Duration_of_Readers_Click);
            // 
            // Btn_Read_Alarm_Relay_Duration_of_Readers
            // 
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.AutoSize = true;
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.Location = new System.Drawing.Point(336, 85);
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.Name = "Btn_Read_Alarm_Relay_Duration_of_Readers";
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.Size = new System.Drawing.Size(200, 23);
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.TabIndex = 68;
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.Text = "Read Alarm Relay Duration of Readers";
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.UseVisualStyleBackColor = true;
            this.Btn_Read_Alarm_Relay_Duration_of_Readers.Click += new System.EventHandler(this.Read_Alarm_Relay_Duration_of_Readers_Click);
            // 
            // Write_System_Started_Signal_Status
            // 
            this.Write_System_Started_Signal_Status.AutoSize = true;
            this.Write_System_Started_Signal_Status.Location = new System.Drawing.Point(174, 85);
            this.Write_System_Started_Signal_Status.Name = "Write_System_Started_Signal_Status";
            this.Write_System_Started_Signal_Status.Size = new System.Drawing.Size(156, 23);
            this.Write_System_Started_Signal_Status.TabIndex = 67;
            this.Write_System_Started_Signal_Status.Text = "Write System Started Signal";
            this.Write_System_Started_Signal_Status.UseVisualStyleBackColor = true;
            this.Write_System_Started_Signal_Status.Click += new System.EventHandler(this.Write_System_Started_Signal_Status_Click);
            // 
            // Btn_Read_System_Started_Signal_Status
            // 
            this.Btn_Read_System_Started_Signal_Status.AutoSize = true;
            this.Btn_Read_System_Started_Signal_Status.Location = new System.Drawing.Point(12, 85);
            this.Btn_Read_System_Started_Signal_Status.Name = "Btn_Read_System_Started_Signal_Status";
            this.Btn_Read_System_Started_Signal_Status.Size = new System.Drawing.Size(156, 23);
            this.Btn_Read_System_Started_Signal_Status.TabIndex = 66;
            this.Btn_Read_System_Started_Signal_Status.Text = "Read System Started Signal";
            this.Btn_Read_System_Started_Signal_Status.UseVisualStyleBackColor = true;
            this.Btn_Read_System_Started_Signal_Status.Click += new System.EventHandler(this.Read_System_Started_Signal_Status_Click);
            // 
            // Device_Num_Change
            // 
            this.Device_Num_Change.AutoSize = true;
            this.Device_Num_Change.Location = new System.Drawing.Point(174, 56);
            this.Device_Num_Change.Name = "Device_Num_Change";
            this.Device_Num_Change.Size = new System.Drawing.Size(156, 23);
            this.Device_Num_Change.TabIndex = 65;
            this.Device_Num_Change.Text = "Device Num Change";
            this.Device_Num_Change.UseVisualStyleBackColor = true;
            this.Device_Num_Change.Click += new System.EventHandler(this.Device_Num_Change_Click);
            // 
            // Write_Device_Id
            // 
            this.Write_Device_Id.AutoSize = true;
            this.Write_Device_Id.Location = new System.Drawing.Point(540, 56);
            this.Write_Device_Id.Name = "Write_Device_Id";
            this.Write_Device_Id.Size = new System.Drawing.Size(198, 23);
            this.Write_Device_Id.TabIndex = 63;
            this.Write_Device_Id.Text = "Write Device Id";
            this.Write_Device_Id.UseVisualStyleBackColor = true;
            this.Write_Device_Id.Click += new System.EventHandler(this.Write_Device_Id_Click);
            // 
            // Read_Device_Id
            // 
            this.Read_Device_Id.AutoSize = true;
            this.Read_Device_Id.Location = new System.Drawing.Point(336, 56);
            this.Read_Device_Id.Name = "Read_Device_Id";
            this.Read_Device_Id.Size = new System.Drawing.Size(198, 23);
            this.Read_Device_Id.TabIndex = 62;
            this.Read_Device_Id.Text = "Read Device Id";
            this.Read_Device_Id.UseVisualStyleBackColor = true;
            this.Read_Device_Id.Click += new System.EventHandler(this.Read_Device_Id_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 414);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1369, 345);
            this.panel3.TabIndex = 64;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Preview);
            this.tabControl1.Controls.Add(this.tabPage_Users);
            this.tabControl1.Controls.Add(this.tabPage_Events);
            this.tabControl1.Controls.Add(this.tabPage_Broadcast);
            this.tabControl1.Controls.Add(this.tabPage_HID_Format);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1369, 345);
            this.tabControl1.TabIndex = 63;
            // 
            // tabPage_Preview
            // 
            this.tabPage_Preview.Controls.Add(this.panel1);
            this.tabPage_Preview.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Preview.Name = "tabPage_Preview";
            this.tabPage_Preview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Preview.Size = new System.Drawing.Size(1361, 319);
            this.tabPage_Preview.TabIndex = 2;
            this.tabPage_Preview.Text = "Preview";
            this.tabPage_Preview.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Msg_List);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1355, 313);
            this.panel1.TabIndex = 65;
            // 
            // Msg_List
            // 
            this.Msg_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Msg_List.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Msg_List.Location = new System.Drawing.Point(0, 0);
            this.Msg_List.Name = "Msg_List";
            this.Msg_List.Size = new System.Drawing.Size(1355, 313);
            this.Msg_List.TabIndex = 1;
            this.Msg_List.Text = "";
            this.Msg_List.WordWrap = false;
            // 
            // tabPage_Users
            // 
            this.tabPage_Users.Controls.Add(this.Users_List);
            this.tabPage_Users.Controls.Add(this.panel4);
            this.tabPage_Users.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Users.Name = "tabPage_Users";
            this.tabPage_Users.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Users.Size = new System.Drawing.Size(1361, 319);
            this.tabPage_Users.TabIndex = 0;
            this.tabPage_Users.Text = "Users";
            this.tabPage_Users.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.User_Append);
            this.panel4.Controls.Add(this.Users_Forbidden);
            this.panel4.Controls.Add(this.Update_Users);
            this.panel4.Controls.Add(this.Users_Update_Access_Info);
            this.panel4.Controls.Add(this.Write_Credit_To_Users);
            this.panel4.Controls.Add(this.Write_Users);
            this.panel4.Controls.Add(this.Read_Users);
            this.panel4.Controls.Add(this.Read_User);
            this.panel4.Controls.Add(this.Read_User_Count);
            this.panel4.Controls.Add(this.Erase_All_Users);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.Edit_Users_Count);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1355, 92);
            this.panel4.TabIndex = 3;
            // 
            // User_Append
            // 
            this.User_Append.AutoSize = true;
            this.User_Append.Location = new System.Drawing.Point(261, 14);
            this.User_Append.Name = "User_Append";
            this.User_Append.Size = new System.Drawing.Size(119, 23);
            this.User_Append.TabIndex = 126;
            this.User_Append.Text = "User Append";
            this.User_Append.UseVisualStyleBackColor = true;
            this.User_Append.Click += new System.EventHandler(this.User_Append_Click);
            // 
            // Users_Forbidden
            // 
            this.Users_Forbidden.AutoSize = true;
            this.Users_Forbidden.Location = new System.Drawing.Point(673, 14);
            this.Users_Forbidden.Name = "Users_Forbidden";
            this.Users_Forbidden.Size = new System.Drawing.Size(119, 23);
            this.Users_Forbidden.TabIndex = 123;
            this.Users_Forbidden.Text = "Users Forbidden";
            this.Users_Forbidden.UseVisualStyleBackColor = true;
            this.Users_Forbidden.Click += new System.EventHandler(this.Users_Forbidden_Click);
            // 
            // Update_Users
            // 
            this.Update_Users.AutoSize = true;
            this.Update_Users.Location = new System.Drawing.Point(136, 14);
            this.Update_Users.Name = "Update_Users";
            this.Update_Users.Size = new System.Drawing.Size(119, 23);
            this.Update_Users.TabIndex = 122;
            this.Update_Users.Text = "Update Users";
            this.Update_Users.UseVisualStyleBackColor = true;
            this.Update_Users.Click += new System.EventHandler(this.Update_Users_Click);
            // 
            // Users_Update_Access_Info
            // 
            this.Users_Update_Access_Info.AutoSize = true;
            this.Users_Update_Access_Info.Location = new System.Drawing.Point(511, 14);
            this.Users_Update_Access_Info.Name = "Users_Update_Access_Info";
            this.Users_Update_Access_Info.Size = new System.Drawing.Size(156, 23);
            this.Users_Update_Access_Info.TabIndex = 120;
            this.Users_Update_Access_Info.Text = " Users Update Access Info";
            this.Users_Update_Access_Info.UseVisualStyleBackColor = true;
            this.Users_Update_Access_Info.Click += new System.EventHandler(this.Users_Update_Access_Status_Click);
            // 
            // Write_Credit_To_Users
            // 
            this.Write_Credit_To_Users.AutoSize = true;
            this.Write_Credit_To_Users.Location = new System.Drawing.Point(386, 14);
            this.Write_Credit_To_Users.Name = "Write_Credit_To_Users";
            this.Write_Credit_To_Users.Size = new System.Drawing.Size(119, 23);
            this.Write_Credit_To_Users.TabIndex = 119;
            this.Write_Credit_To_Users.Text = "Write Credit To Users";
            this.Write_Credit_To_Users.UseVisualStyleBackColor = true;
            this.Write_Credit_To_Users.Click += new System.EventHandler(this.Write_Credit_To_Users_Click);
            // 
            // Write_Users
            // 
            this.Write_Users.AutoSize = true;
            this.Write_Users.Location = new System.Drawing.Point(11, 14);
            this.Write_Users.Name = "Write_Users";
            this.Write_Users.Size = new System.Drawing.Size(119, 23);
            this.Write_Users.TabIndex = 118;
            this.Write_Users.Text = "Write Users";
            this.Write_Users.UseVisualStyleBackColor = true;
            this.Write_Users.Click += new System.EventHandler(this.Write_Users_Click);
            // 
            // Read_Users
            // 
            this.Read_Users.AutoSize = true;
            this.Read_Users.Location = new System.Drawing.Point(136, 54);
            this.Read_Users.Name = "Read_Users";
            this.Read_Users.Size = new System.Drawing.Size(119, 23);
            this.Read_Users.TabIndex = 117;
            this.Read_Users.Text = "Read Users";
            this.Read_Users.UseVisualStyleBackColor = true;
            this.Read_Users.Click += new System.EventHandler(this.Read_Users_Click);
            // 
            // Read_User
            // 
            this.Read_User.AutoSize = true;
            this.Read_User.Location = new System.Drawing.Point(11, 54);
            this.Read_User.Name = "Read_User";
            this.Read_User.Size = new System.Drawing.Size(119, 23);
            this.Read_User.TabIndex = 116;
            this.Read_User.Text = "Read User";
            this.Read_User.UseVisualStyleBackColor = true;
            this.Read_User.Click += new System.EventHandler(this.Read_User_Click);
            // 
            // Read_User_Count
            // 
            this.Read_User_Count.AutoSize = true;
            this.Read_User_Count.Location = new System.Drawing.Point(261, 54);
            this.Read_User_Count.Name = "Read_User_Count";
            this.Read_User_Count.Size = new System.Drawing.Size(119, 23);
            this.Read_User_Count.TabIndex = 115;
            this.Read_User_Count.Text = "Read User Count";
            this.Read_User_Count.UseVisualStyleBackColor = true;
            this.Read_User_Count.Click += new System.EventHandler(this.Read_User_Count_Click);
            // 
            // Erase_All_Users
            // 
            this.Erase_All_Users.AutoSize = true;
            this.Erase_All_Users.Location = new System.Drawing.Point(852, 14);
            this.Erase_All_Users.Name = "Erase_All_Users";
            this.Erase_All_Users.Size = new System.Drawing.Size(119, 23);
            this.Erase_All_Users.TabIndex = 114;
            this.Erase_All_Users.Text = "Erase All Users";
            this.Erase_All_Users.UseVisualStyleBackColor = true;
            this.Erase_All_Users.Click += new System.EventHandler(this.Erase_All_Users_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(383, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Users Count:";
            // 
            // Edit_Users_Count
            // 
            this.Edit_Users_Count.Location = new System.Drawing.Point(457, 56);
            this.Edit_Users_Count.Name = "Edit_Users_Count";
            this.Edit_Users_Count.Size = new System.Drawing.Size(39, 20);
            this.Edit_Users_Count.TabIndex = 9;
            // 
            // Users_List
            // 
            this.Users_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Index,
            this.Card_Info,
            this.User_Name,
            this.Sicil_No,
            this.Password,
            this.Access_Status,
            this.Anti_Passback_Status,
            this.Credit,
            this.Access_Groups,
            this.Tetiklenecek_Roleler,
            this.PGM_Info});
            this.Users_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Users_List.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Users_List.FullRowSelect = true;
            this.Users_List.HideSelection = false;
            this.Users_List.Location = new System.Drawing.Point(3, 95);
            this.Users_List.Name = "Users_List";
            this.Users_List.Size = new System.Drawing.Size(1355, 221);
            this.Users_List.TabIndex = 4;
            this.Users_List.UseCompatibleStateImageBehavior = false;
            this.Users_List.View = System.Windows.Forms.View.Details;
            // 
            // Index
            // 
            this.Index.Text = "Index";
            this.Index.Width = 100;
            // 
            // Card_Info
            // 
            this.Card_Info.Text = "Card Info";
            this.Card_Info.Width = 140;
            // 
            // User_Name
            // 
            this.User_Name.Text = "User Name";
            this.User_Name.Width = 150;
            // 
            // Sicil_No
            // 
            this.Sicil_No.Text = "Sicil No";
            this.Sicil_No.Width = 90;
            // 
            // Password
            // 
            this.Password.Text = "Password";
            this.Password.Width = 70;
            // 
            // Access_Status
            // 
            this.Access_Status.Text = "Access Status";
            this.Access_Status.Width = 120;
            // 
            // Anti_Passback_Status
            // 
            this.Anti_Passback_Status.Text = "Anti Passback Status";
            this.Anti_Passback_Status.Width = 120;
            // 
            // Credit
            // 
            this.Credit.Text = "Credit";
            this.Credit.Width = 64;
            // 
            // Access_Groups
            // 
            this.Access_Groups.Text = "Access Groups";
            this.Access_Groups.Width = 100;
            // 
            // Tetiklenecek_Roleler
            // 
            this.Tetiklenecek_Roleler.Text = "Tetiklenecek Röleler";
            this.Tetiklenecek_Roleler.Width = 100;
            // 
            // PGM_Info
            // 
            this.PGM_Info.Text = "PGM Info";
            this.PGM_Info.Width = 500;
            // 
            // tabPage_Events
            // 
            this.tabPage_Events.Controls.Add(this.Log_List);
            this.tabPage_Events.Controls.Add(this.panel5);
            this.tabPage_Events.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Events.Name = "tabPage_Events";
            this.tabPage_Events.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Events.Size = new System.Drawing.Size(1361, 319);
            this.tabPage_Events.TabIndex = 1;
            this.tabPage_Events.Text = "Logs";
            this.tabPage_Events.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Check_Valid_Log);
            this.panel5.Controls.Add(this.Log_Rollforward);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.Edit_Rollforward_Count);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.Monitor_Device_IP);
            this.panel5.Controls.Add(this.Open_Relay);
            this.panel5.Controls.Add(this.Get_Connections);
            this.panel5.Controls.Add(this.Log_Rollback);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.Edit_Rollback_Count);
            this.panel5.Controls.Add(this.Stop);
            this.panel5.Controls.Add(this.Online);
            this.panel5.Controls.Add(this.Read_Logs_Limited);
            this.panel5.Controls.Add(this.Read_Logs);
            this.panel5.Controls.Add(this.Read_Log_Count);
            this.panel5.Controls.Add(this.Erase_All_Logs);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.Edit_Log_Count);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1355, 108);
            this.panel5.TabIndex = 6;
            // 
            // Check_Valid_Log
            // 
            this.Check_Valid_Log.AutoSize = true;
            this.Check_Valid_Log.Checked = true;
            this.Check_Valid_Log.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Check_Valid_Log.Location = new System.Drawing.Point(11, 82);
            this.Check_Valid_Log.Name = "Check_Valid_Log";
            this.Check_Valid_Log.Size = new System.Drawing.Size(167, 17);
            this.Check_Valid_Log.TabIndex = 188;
            this.Check_Valid_Log.Text = "Sadece geçerli kayıtları göster";
            this.Check_Valid_Log.UseVisualStyleBackColor = true;
            // 
            // Log_Rollforward
            // 
            this.Log_Rollforward.AutoSize = true;
            this.Log_Rollforward.Location = new System.Drawing.Point(451, 16);
            this.Log_Rollforward.Name = "Log_Rollforward";
            this.Log_Rollforward.Size = new System.Drawing.Size(91, 23);
            this.Log_Rollforward.TabIndex = 187;
            this.Log_Rollforward.Text = "Log Rollforward";
            this.Log_Rollforward.UseVisualStyleBackColor = true;
            this.Log_Rollforward.Click += new System.EventHandler(this.Log_Rollforward_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(278, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 13);
            this.label11.TabIndex = 186;
            this.label11.Text = "Log Rollforward Count:";
            // 
            // Edit_Rollforward_Count
            // 
            this.Edit_Rollforward_Count.Location = new System.Drawing.Point(395, 17);
            this.Edit_Rollforward_Count.MaxLength = 6;
            this.Edit_Rollforward_Count.Name = "Edit_Rollforward_Count";
            this.Edit_Rollforward_Count.Size = new System.Drawing.Size(50, 20);
            this.Edit_Rollforward_Count.TabIndex = 185;
            this.Edit_Rollforward_Count.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(649, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 184;
            this.label10.Text = "IP No:";
            // 
            // Monitor_Device_IP
            // 
            this.Monitor_Device_IP.Location = new System.Drawing.Point(688, 17);
            this.Monitor_Device_IP.Name = "Monitor_Device_IP";
            this.Monitor_Device_IP.Size = new System.Drawing.Size(114, 20);
            this.Monitor_Device_IP.TabIndex = 183;
            this.Monitor_Device_IP.Text = "0.0.0.0";
            // 
            // Open_Relay
            // 
            this.Open_Relay.AutoSize = true;
            this.Open_Relay.Location = new System.Drawing.Point(808, 16);
            this.Open_Relay.Name = "Open_Relay";
            this.Open_Relay.Size = new System.Drawing.Size(73, 23);
            this.Open_Relay.TabIndex = 161;
            this.Open_Relay.Text = "Open Relay";
            this.Open_Relay.UseVisualStyleBackColor = true;
            this.Open_Relay.Click += new System.EventHandler(this.Open_Relay_Click);
            // 
            // Get_Connections
            // 
            this.Get_Connections.AutoSize = true;
            this.Get_Connections.Location = new System.Drawing.Point(882, 53);
            this.Get_Connections.Name = "Get_Connections";
            this.Get_Connections.Size = new System.Drawing.Size(109, 23);
            this.Get_Connections.TabIndex = 160;
            this.Get_Connections.Text = "Get Connections";
            this.Get_Connections.UseVisualStyleBackColor = true;
            this.Get_Connections.Click += new System.EventHandler(this.Get_Connections_Click);
            // 
            // Log_Rollback
            // 
            this.Log_Rollback.AutoSize = true;
            this.Log_Rollback.Location = new System.Drawing.Point(167, 16);
            this.Log_Rollback.Name = "Log_Rollback";
            this.Log_Rollback.Size = new System.Drawing.Size(88, 23);
            this.Log_Rollback.TabIndex = 159;
            this.Log_Rollback.Text = "Log Rollback";
            this.Log_Rollback.UseVisualStyleBackColor = true;
            this.Log_Rollback.Click += new System.EventHandler(this.Log_Rollback_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 158;
            this.label7.Text = "Log Rollback Count:";
            // 
            // Edit_Rollback_Count
            // 
            this.Edit_Rollback_Count.Location = new System.Drawing.Point(113, 17);
            this.Edit_Rollback_Count.MaxLength = 6;
            this.Edit_Rollback_Count.Name = "Edit_Rollback_Count";
            this.Edit_Rollback_Count.Size = new System.Drawing.Size(50, 20);
            this.Edit_Rollback_Count.TabIndex = 157;
            this.Edit_Rollback_Count.Text = "0";
            // 
            // Stop
            // 
            this.Stop.AutoSize = true;
            this.Stop.Location = new System.Drawing.Point(785, 53);
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(91, 23);
            this.Stop.TabIndex = 126;
            this.Stop.Text = "Monitoring Stop";
            this.Stop.UseVisualStyleBackColor = true;
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // Online
            // 
            this.Online.AutoSize = true;
            this.Online.Location = new System.Drawing.Point(688, 53);
            this.Online.Name = "Online";
            this.Online.Size = new System.Drawing.Size(91, 23);
            this.Online.TabIndex = 125;
            this.Online.Text = "Monitoring Start";
            this.Online.UseVisualStyleBackColor = true;
            this.Online.Click += new System.EventHandler(this.Online_Click);
            // 
            // Read_Logs_Limited
            // 
            this.Read_Logs_Limited.AutoSize = true;
            this.Read_Logs_Limited.Location = new System.Drawing.Point(113, 53);
            this.Read_Logs_Limited.Name = "Read_Logs_Limited";
            this.Read_Logs_Limited.Size = new System.Drawing.Size(108, 23);
            this.Read_Logs_Limited.TabIndex = 124;
            this.Read_Logs_Limited.Text = "Read Logs Limited";
            this.Read_Logs_Limited.UseVisualStyleBackColor = true;
            this.Read_Logs_Limited.Click += new System.EventHandler(this.Read_Logs_Limited_Click);
            // 
            // Read_Logs
            // 
            this.Read_Logs.AutoSize = true;
            this.Read_Logs.Location = new System.Drawing.Point(11, 53);
            this.Read_Logs.Name = "Read_Logs";
            this.Read_Logs.Size = new System.Drawing.Size(93, 23);
            this.Read_Logs.TabIndex = 123;
            this.Read_Logs.Text = "Read Logs";
            this.Read_Logs.UseVisualStyleBackColor = true;
            this.Read_Logs.Click += new System.EventHandler(this.Read_Logs_Click);
            // 
            // Read_Log_Count
            // 
            this.Read_Log_Count.AutoSize = true;
            this.Read_Log_Count.Location = new System.Drawing.Point(363, 53);
            this.Read_Log_Count.Name = "Read_Log_Count";
            this.Read_Log_Count.Size = new System.Drawing.Size(95, 23);
            this.Read_Log_Count.TabIndex = 121;
            this.Read_Log_Count.Text = "Read Log Count";
            this.Read_Log_Count.UseVisualStyleBackColor = true;
            this.Read_Log_Count.Click += new System.EventHandler(this.Read_Log_Count_Click);
            // 
            // Erase_All_Logs
            // 
            this.Erase_All_Logs.AutoSize = true;
            this.Erase_All_Logs.Location = new System.Drawing.Point(487, 53);
            this.Erase_All_Logs.Name = "Erase_All_Logs";
            this.Erase_All_Logs.Size = new System.Drawing.Size(93, 23);
            this.Erase_All_Logs.TabIndex = 120;
            this.Erase_All_Logs.Text = "Erase All Logs";
            this.Erase_All_Logs.UseVisualStyleBackColor = true;
            this.Erase_All_Logs.Click += new System.EventHandler(this.Erase_All_Logs_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Count:";
            // 
            // Edit_Log_Count
            // 
            this.Edit_Log_Count.Location = new System.Drawing.Point(282, 56);
            this.Edit_Log_Count.Name = "Edit_Log_Count";
            this.Edit_Log_Count.Size = new System.Drawing.Size(75, 20);
            this.Edit_Log_Count.TabIndex = 9;
            // 
            // Log_List
            // 
            this.Log_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._Index,
            this._Source,
            this._Device_Id,
            this._Device_Num,
            this._Reader_Num,
            this._Card_Id,
            this._Registration_Number,
            this._Password,
            this._Time,
            this._Event});
            this.Log_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log_List.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Log_List.FullRowSelect = true;
            this.Log_List.HideSelection = false;
            this.Log_List.Location = new System.Drawing.Point(3, 111);
            this.Log_List.Name = "Log_List";
            this.Log_List.Size = new System.Drawing.Size(1355, 205);
            this.Log_List.TabIndex = 7;
            this.Log_List.UseCompatibleStateImageBehavior = false;
            this.Log_List.View = System.Windows.Forms.View.Details;
            // 
            // _Index
            // 
            this._Index.Text = "Index";
            // 
            // _Source
            // 
            this._Source.Text = "Source";
            this._Source.Width = 100;
            // 
            // _Device_Num
            // 
            this._Device_Num.Text = "Device Num";
            this._Device_Num.Width = 70;
            // 
            // _Reader_Num
            // 
            this._Reader_Num.Text = "Reader Num";
            this._Reader_Num.Width = 80;
            // 
            // _Card_Id
            // 
            this._Card_Id.Text = "Card Id";
            this._Card_Id.Width = 130;
            // 
            // _Registration_Number
            // 
            this._Registration_Number.Text = "Registration Number";
            this._Registration_Number.Width = 125;
            // 
            // _Password
            // 
            this._Password.Text = "Password";
            this._Password.Width = 100;
            // 
            // _Time
            // 
            this._Time.Text = "Time";
            this._Time.Width = 150;
            // 
            // _Event
            // 
            this._Event.Text = "Event";
            this._Event.Width = 400;
            // 
            // tabPage_Broadcast
            // 
            this.tabPage_Broadcast.Controls.Add(this.Device_List);
            this.tabPage_Broadcast.Controls.Add(this.panel6);
            this.tabPage_Broadcast.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Broadcast.Name = "tabPage_Broadcast";
            this.tabPage_Broadcast.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Broadcast.Size = new System.Drawing.Size(1361, 319);
            this.tabPage_Broadcast.TabIndex = 3;
            this.tabPage_Broadcast.Text = "Broadcast";
            this.tabPage_Broadcast.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.Label_Device_Count);
            this.panel6.Controls.Add(this.Btn_Broadcast);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1355, 50);
            this.panel6.TabIndex = 7;
            // 
            // Label_Device_Count
            // 
            this.Label_Device_Count.AutoSize = true;
            this.Label_Device_Count.Location = new System.Drawing.Point(170, 19);
            this.Label_Device_Count.Name = "Label_Device_Count";
            this.Label_Device_Count.Size = new System.Drawing.Size(75, 13);
            this.Label_Device_Count.TabIndex = 121;
            this.Label_Device_Count.Text = "Device Count:";
            // 
            // Btn_Broadcast
            // 
            this.Btn_Broadcast.AutoSize = true;
            this.Btn_Broadcast.Location = new System.Drawing.Point(11, 14);
            this.Btn_Broadcast.Name = "Btn_Broadcast";
            this.Btn_Broadcast.Size = new System.Drawing.Size(117, 23);
            this.Btn_Broadcast.TabIndex = 120;
            this.Btn_Broadcast.Text = "Broadcast";
            this.Btn_Broadcast.UseVisualStyleBackColor = true;
            this.Btn_Broadcast.Click += new System.EventHandler(this.Btn_Broadcast_Click);
            // 
            // Device_List
            // 
            this.Device_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.Device_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Device_List.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Device_List.FullRowSelect = true;
            this.Device_List.HideSelection = false;
            this.Device_List.Location = new System.Drawing.Point(3, 53);
            this.Device_List.Name = "Device_List";
            this.Device_List.Size = new System.Drawing.Size(1355, 263);
            this.Device_List.TabIndex = 8;
            this.Device_List.UseCompatibleStateImageBehavior = false;
            this.Device_List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Index";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Source";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Baudrate / Port Num";
            this.columnHeader9.Width = 125;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Device Id";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Device Num";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Device Name";
            this.columnHeader12.Width = 300;
            // 
            // tabPage_HID_Format
            // 
            this.tabPage_HID_Format.Controls.Add(this.label6);
            this.tabPage_HID_Format.Controls.Add(this.label5);
            this.tabPage_HID_Format.Controls.Add(this.textBox_MIFARE_Card_Num);
            this.tabPage_HID_Format.Controls.Add(this.label3);
            this.tabPage_HID_Format.Controls.Add(this.Btn_ConvertToHID26bit);
            this.tabPage_HID_Format.Controls.Add(this.textBox_HID_Card_Num);
            this.tabPage_HID_Format.Controls.Add(this.label4);
            this.tabPage_HID_Format.Controls.Add(this.textBox_Fac);
            this.tabPage_HID_Format.Controls.Add(this.Btn_ConvertTo32bitFormat);
            this.tabPage_HID_Format.Location = new System.Drawing.Point(4, 22);
            this.tabPage_HID_Format.Name = "tabPage_HID_Format";
            this.tabPage_HID_Format.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_HID_Format.Size = new System.Drawing.Size(1361, 319);
            this.tabPage_HID_Format.TabIndex = 4;
            this.tabPage_HID_Format.Text = "HID Format";
            this.tabPage_HID_Format.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(522, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(320, 36);
            this.label6.TabIndex = 16;
            this.label6.Text = "\"Convert To HID 26 bit\" Butonu: 32 bitlik mifare kart formatındaki veriyi HID26bi" +
    "t kart formatına çevirir.";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(522, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(290, 46);
            this.label5.TabIndex = 15;
            this.label5.Text = "\"Convert To Mifare 32 bit\"  Butonu:  Facility ve kart nosu girilmiş olan HID26bit" +
    " formatındaki veriyi panelin anlayacağı şekilde 32 bit formata çevirir.";
            // 
            // textBox_MIFARE_Card_Num
            // 
            this.textBox_MIFARE_Card_Num.Location = new System.Drawing.Point(152, 74);
            this.textBox_MIFARE_Card_Num.Name = "textBox_MIFARE_Card_Num";
            this.textBox_MIFARE_Card_Num.Size = new System.Drawing.Size(155, 20);
            this.textBox_MIFARE_Card_Num.TabIndex = 14;
            this.textBox_MIFARE_Card_Num.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(37, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Mifare32bit Card Num:";
            // 
            // Btn_ConvertToHID26bit
            // 
            this.Btn_ConvertToHID26bit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Btn_ConvertToHID26bit.Location = new System.Drawing.Point(313, 71);
            this.Btn_ConvertToHID26bit.Name = "Btn_ConvertToHID26bit";
            this.Btn_ConvertToHID26bit.Size = new System.Drawing.Size(139, 25);
            this.Btn_ConvertToHID26bit.TabIndex = 12;
            this.Btn_ConvertToHID26bit.Text = "Convert To HID 26 bit";
            this.Btn_ConvertToHID26bit.UseVisualStyleBackColor = true;
            this.Btn_ConvertToHID26bit.Click += new System.EventHandler(this.Btn_ConvertToHID26bit_Click);
            // 
            // textBox_HID_Card_Num
            // 
            this.textBox_HID_Card_Num.Location = new System.Drawing.Point(202, 43);
            this.textBox_HID_Card_Num.Name = "textBox_HID_Card_Num";
            this.textBox_HID_Card_Num.Size = new System.Drawing.Size(105, 20);
            this.textBox_HID_Card_Num.TabIndex = 11;
            this.textBox_HID_Card_Num.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(37, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Facility/Card Num:";
            // 
            // textBox_Fac
            // 
            this.textBox_Fac.Location = new System.Drawing.Point(152, 43);
            this.textBox_Fac.Name = "textBox_Fac";
            this.textBox_Fac.Size = new System.Drawing.Size(44, 20);
            this.textBox_Fac.TabIndex = 9;
            this.textBox_Fac.Text = "0";
            // 
            // Btn_ConvertTo32bitFormat
            // 
            this.Btn_ConvertTo32bitFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Btn_ConvertTo32bitFormat.Location = new System.Drawing.Point(313, 40);
            this.Btn_ConvertTo32bitFormat.Name = "Btn_ConvertTo32bitFormat";
            this.Btn_ConvertTo32bitFormat.Size = new System.Drawing.Size(139, 25);
            this.Btn_ConvertTo32bitFormat.TabIndex = 8;
            this.Btn_ConvertTo32bitFormat.Text = "Convert To Mifare 32 bit";
            this.Btn_ConvertTo32bitFormat.UseVisualStyleBackColor = true;
            this.Btn_ConvertTo32bitFormat.Click += new System.EventHandler(this.Btn_ConvertTo32bitFormat_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // _Device_Id
            // 
            this._Device_Id.Text = "Device Id";
            this._Device_Id.Width = 70;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 759);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "Form1";
            this.Text = "Panel Demo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Preview.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage_Users.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage_Events.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage_Broadcast.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage_HID_Format.ResumeLayout(false);
            this.tabPage_HID_Format.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
