/*
 * Windows Forms button handlers that each run one request against an access-control device through
 * the ZenroVia library and report the result, plus two card-number conversions done on the form
 * alone. Most device calls go through Dvcs with the form's Source, Port and Device_Num, return a
 * bool, and the handler picks a success or failure text from it. The broadcast scan uses only
 * Source and Port. Output goes either to the message area, usually emptied first by Clear_Message,
 * or to a MessageBox. Some write handlers then call the matching read handler with null arguments
 * to show what the device now holds.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ZenroVia;
using static ZenroVia.BroadcastManagement;
using static ZenroVia.AccessLib;
using static ZenroVia.UserLib;

namespace Panel_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Scans Source and Port with a broadcast request and fills Device_List with one row per
        /// answering device: row number, address, port, device id, device number and name.
        /// Set_Cursor(true) is undone in the finally block, so the cursor is reset even when an
        /// exception leaves the method.
        /// </summary>
        private void Btn_Broadcast_Click(object sender, EventArgs e)
        {
            ZenroVia.BroadcastManagement.Broadcast broadcast = new ZenroVia.BroadcastManagement.Broadcast();
            string deviceName = "";

            Set_Cursor(true);
            try
            {
                // Clearing first keeps rows from an earlier scan out of the list and makes row
                // numbering start at 1.
                Device_List.Items.Clear();

                // The count label and rows are filled only when Start returns true. A true result
                // with an empty Devices list shows "Device Count: 0" and no message box.
                if (broadcast.Start(Source, Port, ZenroVia.BroadcastManagement.BroadcastOperationType.biBroadcast))
                {
                    Label_Device_Count.Text = "Device Count: " + broadcast.Devices.Count().ToString();
                    for (int i = 0; i < broadcast.Devices.Count(); i++)
                    {
                        // The row number is the item count before this add plus one, so the rows
                        // read 1, 2, 3 in the order of Devices.
                        ListViewItem item = Device_List.Items.Add((Device_List.Items.Count + 1).ToString());
                        item.SubItems.Add(broadcast.Devices[i].Source);
                        item.SubItems.Add(broadcast.Devices[i].Port.ToString());
                        // The id goes through Global.Dec32ToHex with 8 as its second argument and
                        // gets a 0x prefix.
                        item.SubItems.Add("0x" + Global.Dec32ToHex(broadcast.Devices[i].Device_Id, 8));
                        item.SubItems.Add(broadcast.Devices[i].Device_Num.ToString());
                        // The name is asked for with the form's Source and Port, not the address
                        // and port this device answered from, and with this device's own number.
                        // deviceName is shared across iterations. On a failed read an empty cell
                        // is added so the row keeps the same number of columns.
                        if (Dvcs.Read_Device_Name(Source, Port, broadcast.Devices[i].Device_Num, ref deviceName))
                            item.SubItems.Add(deviceName);
                        else
                            item.SubItems.Add("");
                    }
                }
                else
                {
                    // A false Start resets the count label and names the scanned Source, in
                    // quotes, in the message box.
                    Label_Device_Count.Text = "Device Count: 0";
                    MessageBox.Show("\"" + Source + "\" kaynağında cihaz bulunamadı!");
                }
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Combines the typed facility code and card number into one value through
        /// HIDFormat.ConvertToMifare32bit and writes it as hex to the MIFARE box. The handler below
        /// goes the other way.
        /// </summary>
        private void Btn_ConvertTo32bitFormat_Click(object sender, EventArgs e)
        {
            byte fac;
            ushort cardNum;
            ZenroVia.HIDFormat HIDFormat = new ZenroVia.HIDFormat();

            // Convert.ToByte accepts only whole numbers from 0 to 255 and throws on anything else,
            // empty text included. Convert.ToUInt16 on the next line has the range 0 to 65535.
            fac = Convert.ToByte(textBox_Fac.Text.Trim());
            cardNum = Convert.ToUInt16(textBox_HID_Card_Num.Text.Trim());

            // Dec32ToHex is called here without a second argument, unlike the device-id column in
            // the broadcast list.
            textBox_MIFARE_Card_Num.Text = Global.Dec32ToHex(HIDFormat.ConvertToMifare32bit(fac, cardNum));
        }

        /// <summary>
        /// Parses the MIFARE box as hex with Global.HexToDec32. ConvertToHID26bit then fills the
        /// facility code and card number through its ref parameters, and both are shown as decimal.
        /// </summary>
        private void Btn_ConvertToHID26bit_Click(object sender, EventArgs e)
        {
            // Both start at 0, so a value the conversion leaves unassigned shows as 0.
            byte fac = 0;
            ushort cardNum = 0;
            ZenroVia.HIDFormat HIDFormat = new ZenroVia.HIDFormat();
            HIDFormat.ConvertToHID26bit(Global.HexToDec32(textBox_MIFARE_Card_Num.Text.Trim()), ref fac, ref cardNum);

            textBox_Fac.Text = fac.ToString();
            textBox_HID_Card_Num.Text = cardNum.ToString();
        }

        /// <summary>
        /// Sends Stop_Process to the selected device and reports the result in the message area,
        /// prefixed with Socket_Info().
        /// </summary>
        private void Stop_Process_Click(object sender, EventArgs e)
        {
            Clear_Message();
            if (Dvcs.Stop_Process(Source, Port, Device_Num))
                Show_Message(Socket_Info() + " Devam eden tüm işlemler durduruldu.");
            else
                Show_Message(Socket_Info() + " Stop_Process işlemi başarısız!");
        }

        /// <summary>
        /// Resets the selected device to factory settings. Unlike most handlers it does not clear
        /// the message area first, and it reports failure in a message box.
        /// </summary>
        private void Manufacture_Settings_Click(object sender, EventArgs e)
        {
            if (Dvcs.Manufacture_Settings(Source, Port, Device_Num))
            {
                Show_Message(Socket_Info() + " Cihaz fabrika ayarlarına döndürüldü.");
            }
            else
                MessageBox.Show(Socket_Info() + " Hata: Cihaz fabrika ayarlarına döndürülemedi!");
        }

        /// <summary>
        /// Builds four users in one Users collection, each keyed by the card number passed to
        /// users.Add, and sends them to the device in a single Update_Users call. Each Add returns
        /// the new entry, and the user variable is reused for the next one. Every property
        /// assignment therefore lands on the user added most recently.
        /// </summary>
        private void Update_Users_Click(object sender, EventArgs e)
        {
            Set_Cursor(true);
            try
            {
                ZenroVia.UserLib.Users users = new ZenroVia.UserLib.Users();

                //******** User 1 ********
                ZenroVia.UserLib.User user = users.Add(0x8C30AB0AUL);
                user.User_Name = "Ayşe Kaya";
                user.Access_Info.Forbidden = false;
                user.Password = 12345;
                // Users 1 and 2 get Credit -1, user 3 gets 30 and user 4 gets 0.
                user.Credit = -1;
                user.Registration_Number = 98765432101;
                // Relays are switched on by index. Only the listed indices are set here; the
                // others keep the values a new user starts with.
                user.Relays[2] = true;
                user.Relays[4] = true;
                user.Relays[5] = true;
                user.PGM_Info.AccessCapacity = 2;
                user.PGM_Info[0] = 0x9C4BAE0AUL;
                user.PGM_Info[1] = 0x5CD4AE0AUL;
                user.PGM_Info[2] = 0x0734567890123456UL;

                // Only the time of day varies in these DateTime values; the date part is the
                // earliest one DateTime allows. Period1 runs from 07:30 to 08:00 and Period2 from
                // 12:00 to 13:00, with third arguments 1 and 3.
                user.Readers.Reader1.Time_Zones.Period1.SetValue(new DateTime(1, 1, 1, 7, 30, 0), new DateTime(1, 1, 1, 8, 0, 0), 1u);
                user.Readers.Reader1.Time_Zones.Period2.SetValue(new DateTime(1, 1, 1, 12, 0, 0), new DateTime(1, 1, 1, 13, 0, 0), 3u);

                //******** User 2 ********
                user = users.Add(0x9C4BAE0BUL);
                user.User_Name = "Mehmet Can Öztürk";
                user.Access_Info.Forbidden = false;
                user.Password = 6789;
                user.Credit = -1;
                user.Registration_Number = 12345678901;
                user.Relays[1] = true;
                user.Relays[2] = true;
                user.Relays[8] = true;
                user.PGM_Info.AccessCapacity = 1;
                user.PGM_Info[0] = 0x8C30AB0AUL;
                user.PGM_Info[1] = 0x5CD4AE0AUL;

                //******** User 3 ********
                user = users.Add(0x15513FB20AUL); //91557442058
                // User 3 has no User_Name set. Its reader 1 gets daily counters, a group, day
                // exclusions, a time limit, status flags and a lifetime window.
                user.Access_Info.Forbidden = false;
                user.Password = 987654321;
                user.Credit = 30;
                user.Registration_Number = 543210;
                user.PGM_Info.AccessCapacity = 1;
                user.PGM_Info[0] = 0x8C30AB0AUL;
                user.PGM_Info[1] = 0x9C4BAE0AUL;

                user.Readers.Reader1.Daily_Access_Number.AccessLimit = 9;
                user.Readers.Reader1.Daily_Access_Number.AccessCount = 4;
                user.Readers.Reader1.Access_Group = 8;
                // Only Monday, Friday and Saturday are turned off; the other days keep their
                // starting values.
                user.Readers.Reader1.Access_Days.Monday = false;
                user.Readers.Reader1.Access_Days.Friday = false;
                user.Readers.Reader1.Access_Days.Saturday = false;
                user.Readers.Reader1.Time_Limit = 10;
                // DateTime.Now is read at the moment of the click, so each run sends a different
                // value.
                user.Readers.Reader1.Last_Access_Time = DateTime.Now;
                user.Readers.Reader1.Status.Reader_Direction = ZenroVia.UserLib.UserReader.ReaderDirection.Direction_Banned;
                user.Readers.Reader1.Status.Anti_Passback_Status = ZenroVia.UserLib.AntiPassbackStatus.Soft;
                user.Readers.Reader1.Status.Disable = false;
                user.Readers.Reader1.Status.Admin = false;
                user.Readers.Reader1.Status.Credit = true;
                // The lifetime window has fixed begin and end values, with AccessLimit 30 and
                // AccessCount 0.
                user.Readers.Reader1.Lifetime.BeginTime = new DateTime(2015, 11, 23, 15, 0, 0);
                user.Readers.Reader1.Lifetime.EndTime = new DateTime(2015, 11, 30, 23, 59, 0);
                user.Readers.Reader1.Lifetime.AccessLimit = 30;
                user.Readers.Reader1.Lifetime.AccessCount = 0;

                //******** User 4 ********
                user = users.Add(0xCCD8AE0A3654UL); //225231004907092
                // User 4 sets only Forbidden, Credit and Registration_Number; everything else
                // keeps its starting value.
                user.Access_Info.Forbidden = true;
                user.Credit = 0;
                user.Registration_Number = 6789;

                // The six true flags are passed unchanged. The whole batch succeeds or fails as
                // one call, so the failure text does not say which user was rejected. The finally
                // block below resets the cursor either way.
                if (Dvcs.Update_Users(Source, Port, Device_Num, users, true, true, true, true, true, true))
                    MessageBox.Show("Kullanıcılar başarı ile güncellendi.");
                else
                    MessageBox.Show("Kullanıcılar güncellenemedi!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Sends two users one at a time with User_Append instead of as a collection. Each card
        /// number is set through Set_Card_Info rather than through a collection Add.
        /// </summary>
        private void User_Append_Click(object sender, EventArgs e)
        {
            Set_Cursor(true);
            try
            {
                //******** User 1 ********
                ZenroVia.UserLib.User user = new ZenroVia.UserLib.User();
                ZenroVia.UserLib.User user2 = new ZenroVia.UserLib.User();

                user.Set_Card_Info(0x0004975FB1B00180UL);
                user.Registration_Number = 12345678901;
                user.Access_Info.Forbidden = true;
                user.Password = 1234567890;
                user.Credit = 0;
                user.Access_Group = -1;
                // If the first append fails the method returns at once, so the second user is
                // never sent; the finally block still resets the cursor.
                if (!Dvcs.User_Append(Source, Port, Device_Num, user))
                {
                    MessageBox.Show("Kullanıcılar eklenemedi!");
                    return;
                }

                //******** User 2 ********
                user2.Set_Card_Info(0xCCD8AE0A3654UL); //225231004907092
                user2.Registration_Number = 9876543210;
                user2.Access_Info.Forbidden = false;
                user2.Credit = 0;
                user2.Access_Group = -1;
                user2.Readers.Reader1.Daily_Access_Number.AccessLimit = 0;
                user2.Readers.Reader1.Daily_Access_Number.AccessCount = 0;
                user2.Readers.Reader1.Access_Group = -1;
                user2.Readers.Reader1.Access_Days.Wednesday = false;
                user2.Readers.Reader1.Access_Days.Thursday = false;
                user2.Readers.Reader1.Access_Days.Holidays = false;
                user2.Readers.Reader1.Time_Limit = 3;
                user2.Readers.Reader1.Last_Access_Time = DateTime.Now;
                user2.Readers.Reader1.Status.Reader_Direction = ZenroVia.UserLib.UserReader.ReaderDirection.Out;
                user2.Readers.Reader1.Status.Anti_Passback_Status = ZenroVia.UserLib.AntiPassbackStatus.Hard;
                user2.Readers.Reader1.Status.Disable = false;
                user2.Readers.Reader1.Status.Admin = true;

                // The success text reports two users because this line is reached only after the
                // first append has already succeeded.
                if (Dvcs.User_Append(Source, Port, Device_Num, user2))
                    MessageBox.Show("İki kullanıcı başarı ile eklendi.");
                else
                    MessageBox.Show("Kullanıcılar eklenemedi!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Asks the device to roll its log table back by the number typed in Edit_Rollback_Count.
        /// </summary>
        private void Log_Rollback_Click(object sender, EventArgs e)
        {
            // The text is not trimmed here, unlike the converter inputs. Empty, negative or
            // non-numeric text sends nothing and shows the error below.
            uint count;

            Clear_Message();
            // The && short-circuits, so Log_Rollback runs only after a successful parse; 0 parses
            // and is sent as it is. Success goes to a message box, failure to the message area.
            if (uint.TryParse(Edit_Rollback_Count.Text, out count) && Dvcs.Log_Rollback(Source, Port, Device_Num, count))
                MessageBox.Show(Socket_Info() + " = Log tablosu " + count.ToString() + " kayıt geri alındı");
            else
                Show_Message(Socket_Info() + " Hata: Log tablosu geri alınamadı!");
        }

        /// <summary>
        /// Builds a full access schedule in memory and sends it in one Write_Access_Groups call:
        /// two time codes, one holiday group, two time zones and two access groups. Later entries
        /// refer to earlier ones by number. The holiday group and the time zones use time codes 0
        /// and 1, and the access groups use time zones 0 and 1. Two of each kind are built before
        /// those numbers are used.
        /// </summary>
        private void Write_Access_Groups_Click(object sender, EventArgs e)
        {
            ZenroVia.Devices devices = new ZenroVia.Devices();
            ZenroVia.AccessLib.TimeCodes timeCodes = new ZenroVia.AccessLib.TimeCodes();
            ZenroVia.AccessLib.TimeCode timeCode;
            ZenroVia.AccessLib.HolidayGroups holidayGroups = new ZenroVia.AccessLib.HolidayGroups();
            ZenroVia.AccessLib.Holiday holiday;
            ZenroVia.AccessLib.HolidayItem holidayItem;
            ZenroVia.AccessLib.TimeZones timeZones = new ZenroVia.AccessLib.TimeZones();
            ZenroVia.AccessLib.TimeZone timeZone;
            ZenroVia.AccessLib.AccessGroups accessGroups = new ZenroVia.AccessLib.AccessGroups();

            //Time_Codes
            timeCode = timeCodes.Add();
            // Time code 0 fills two slots. Slot [0] also switches relays 1 and 3, and slot [1]
            // carries AccessLimit 1.
            timeCode[0].Hour1 = 8;  //08:30-09:00
            timeCode[0].Min1 = 30;
            timeCode[0].Hour2 = 9;
            timeCode[0].Min2 = 00;
            timeCode[0].Relays[1] = true;
            timeCode[0].Relays[3] = true;
            timeCode[1].Hour1 = 12; //12:30-13:30
            timeCode[1].Min1 = 30;
            timeCode[1].Hour2 = 13;
            timeCode[1].Min2 = 30;
            timeCode[1].AccessLimit = 1;

            // Time code 1 fills only slot [0], ending at hour 24, with AccessLimit 5.
            timeCode = timeCodes.Add();
            timeCode[0].Hour1 = 0;  //00:00-24:00
            timeCode[0].Min1 = 0;
            timeCode[0].Hour2 = 24;
            timeCode[0].Min2 = 00;
            timeCode[0].AccessLimit = 5;

            //Holiday_Codes
            holiday = holidayGroups.Add();
            // The holiday group uses TimeCode 0 and lists five month and day pairs with no year,
            // each added through holiday.Add.
            holiday.TimeCode = 0;
            holidayItem = holiday.Add();
            holidayItem.Month = 1;
            holidayItem.Day = 1;
            holidayItem = holiday.Add();
            holidayItem.Month = 4;
            holidayItem.Day = 23;
            holidayItem = holiday.Add();
            holidayItem.Month = 5;
            holidayItem.Day = 19;
            holidayItem = holiday.Add();
            holidayItem.Month = 8;
            holidayItem.Day = 30;
            holidayItem = holiday.Add();
            holidayItem.Month = 10;
            holidayItem.Day = 29;

            //Time_Zones
            timeZone = timeZones.Add();
            // Zone 0 gives Monday to Friday and holidays time code 0, and the weekend time code 1.
            // Zone 1 below swaps the weekday and weekend codes and keeps holidays on 0.
            timeZone.Monday_TimeCode = 0;
            timeZone.Tuesday_TimeCode = 0;
            timeZone.Wednesday_TimeCode = 0;
            timeZone.Thursday_TimeCode = 0;
            timeZone.Friday_TimeCode = 0;
            timeZone.Saturday_TimeCode = 1;
            timeZone.Sunday_TimeCode = 1;
            timeZone.Holiday_TimeCode = 0;
            timeZone = timeZones.Add();
            timeZone.Monday_TimeCode = 1;
            timeZone.Tuesday_TimeCode = 1;
            timeZone.Wednesday_TimeCode = 1;
            timeZone.Thursday_TimeCode = 1;
            timeZone.Friday_TimeCode = 1;
            timeZone.Saturday_TimeCode = 0;
            timeZone.Sunday_TimeCode = 0;
            timeZone.Holiday_TimeCode = 0;

            //Access_Groups
            ZenroVia.AccessLib.AccessGroup accessGroup = accessGroups.Add(19750);
            // The groups are keyed by 19750 and 19740. Each fills only slot 0 of Time_Zones, with
            // zone 0 and zone 1 respectively.
            accessGroup.Time_Zones[0] = 0;
            accessGroup = accessGroups.Add(19740);
            accessGroup.Time_Zones[0] = 1;

            Clear_Message();
            // The start and finish timestamps show how long the write took; the finish line
            // appears only on success.
            Show_Message("Write_Access_Groups Start Time.: " + DateTime.Now.ToString());

            // null is passed as the fourth argument, so nothing is supplied in that position.
            if (Dvcs.Write_Access_Groups(Source, Port, Device_Num, timeCodes, holidayGroups, null, timeZones, accessGroups))
            {
                Show_Message("Write_Access_Groups Finish Time.: " + DateTime.Now.ToString());
                Show_Message(Socket_Info() + " = Access grupları cihaza başarı ile eklendi.");
            }
            else
                Show_Message(Socket_Info() + " Hata: Access grupları cihaza eklenemedi!!");
        }

        /// <summary>
        /// Stops Monitor while the form closes. The null check covers a form that closes before
        /// Monitor was ever set.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Monitor != null)
                Monitor.Stop();
        }

        /// <summary>
        /// Reads every reader's settings and prints them in the message area as one wide text
        /// table: the header between two separator lines, then one row per reader and a closing
        /// separator.
        /// </summary>
        private void Read_Readers_Click(object sender, EventArgs e)
        {
            ZenroVia.Readers readers = new ZenroVia.Readers();
            string line = "";
            string sensorMessage;
            // The separator is a fixed run of dashes sized for the wide row and is not computed
            // from the column sizes. A column change means adjusting it by hand.
            string separator = "------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";

            Clear_Message();

            if (Dvcs.Read_Readers(Source, Port, Device_Num, readers))
            {
                Show_Message("- Okuyucu Sayısı.......: " + readers.Count().ToString());

                Show_Message(separator);
                // The column titles here must stay in the same order as the fields joined into
                // line below.
                Show_Message("| Okuyucu No | Okuyucu Adı                   | Grup Id    | Relays                                                         | Röle Süresi | Led_Ok Süresi | Card_Read_Rate  | Repeated_Card_Duration | Interlock     | Interlock Readers                                                               | Çalışma Modu   | Geçiş Durumu       | Card Byte Direction   | Wiegand_Invert                                                                                                                                                                               | Password Usage     | GDM Kullanımı  | GDM_Duration  | CommonWorking           | Common_Inclusion        | Disable_S1_Msg                   | Kontör Kullanımı            | İki Adam Kuralı           | Led2 Signals   | Led2 Relay Num | Sensör                                                                                                                       | Service_Days                                                | Time Counter Mode | Door Open Remained Duration | No_Daylight_Access_Counting | ");
                Show_Message(separator);
                for (int i = 0; i < readers.Count(); i++)
                {
                    // Each sensor's part shows its TaskState and its active level. Any
                    // ActiveSignal other than Low is printed as active high.
                    sensorMessage = "Sensör1: " + readers[i].Sensors.Sensor1.TaskState.ToString();
                    if (readers[i].Sensors.Sensor1.ActiveSignal == ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low)
                        sensorMessage += " (Aktif Düşük)";
                    else
                        sensorMessage += " (Aktif Yüksek)";
                    sensorMessage += ", Sensör2: " + readers[i].Sensors.Sensor2.TaskState.ToString();
                    if (readers[i].Sensors.Sensor2.ActiveSignal == ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low)
                        sensorMessage += " (Aktif Düşük)";
                    else
                        sensorMessage += " (Aktif Yüksek)";
                    sensorMessage += ", Exit: " + readers[i].Sensors.SensorE.TaskState.ToString();
                    if (readers[i].Sensors.SensorE.ActiveSignal == ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low)
                        sensorMessage += " (Aktif Düşük)";
                    else
                        sensorMessage += " (Aktif Yüksek)";

                    // Each field passes through Global.Saga_Yasla or Global.Sola_Yasla with a
                    // number and a space character, and those numbers match the column sizes in
                    // the header. Boolean settings are shown as one of two Turkish phrases. The
                    // Disable_S1_Msg column is filled from Sensors.Sensor1.NoLog.
                    line = "|" +
                        Global.Saga_Yasla(readers[i].Reader_Num.ToString(), 11, ' ') + " | " +
                        Global.Sola_Yasla(readers[i].Name, 30, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].WorkGroup.ToString(), 11, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Relays.ToString(), 63, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Relay_Duration.Relay.ToString() + "ms", 12, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Relay_Duration.Led_Ok.ToString() + "ms", 14, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Card_Read_Rate.ToString() + "ms", 16, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Repeated_Card_Duration.ToString() + "ms", 23, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].GDM.Interlock.ToString(), 14, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Interlock_Readers.ToString(), 80, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Work_Mode.ToString(), 15, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Access_Forbidden == true ? "Geçiş Yasak" : "Normal Geçiş", 19, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Card_Byte_Direction.ToString(), 22, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Wiegand_Invert.ToString(), 189, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Password_Usage.ToString(), 19, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].GDM.Enable == true ? "GDM Enable" : "GDM Disable", 15, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].GDM.Duration.ToString() + "sn", 14, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].CommonWorking.ToString(), 24, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Common_Inclusion == true ? "Ortak Kapsama Etkin" : "Ortak Kapsama Devredışı", 24, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Sensors.Sensor1.NoLog == true ? "Kapı Sensörü Mesajları Devredışı" : "Kapı Sensörü Mesajları Etkin", 33, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Use_Credit == true ? "Kontör Kullanımı Etkin" : "Kontör Kullanımı Devredışı", 28, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Two_Man_Rule == true ? "İki Adam Kuralı Etkin" : "İki Adam Kuralı Devredışı", 26, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Led2_Signals.ToString(), 15, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Led2_Relay_Num.ToString(), 14, ' ') +
                        " | " + Global.Sola_Yasla(sensorMessage, 125, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Service_Days.ToString(), 60, ' ') +
                        "| " + Global.Sola_Yasla(readers[i].Time_Counter_Mode.ToString(), 18, ' ') +
                        "| " + Global.Saga_Yasla(readers[i].Door_Open_Remained_Duration.ToString(), 27, ' ') +
                        " | " + Global.Sola_Yasla(readers[i].No_Daylight_Access_Counting.ToString(), 28, ' ') +
                        "| ";

                    Show_Message(line);
                }
                Show_Message(separator);
            }
            else
                Show_Message("Okuyucu bilgileri yüklenemedi!");
        }

        /// <summary>
        /// Triggers relay 1 and then relay 2 with fixed values. The second call runs whatever the
        /// first returned, so both outcomes are reported. By the message texts, 100 and 3000 (and
        /// 500 and 5000) are the relay time and the Led_Ok time in milliseconds.
        /// </summary>
        private void Trigger_Relay_Click(object sender, EventArgs e)
        {
            Clear_Message();

            if (Dvcs.Trigger_Relay(Source, Port, Device_Num, 1, true, 100, 3000))
                Show_Message(Socket_Info() + " = 1.Röle tetiklendi.   Röle Süresi: 100 milisaniye,  Led_Ok Süresi: 3 saniye");
            else
                Show_Message(Socket_Info() + " Hata: 1.Röle tetiklenemedi!");

            if (Dvcs.Trigger_Relay(Source, Port, Device_Num, 2, true, 500, 5000))
                Show_Message(Socket_Info() + " = 2.Röle tetiklendi.   Röle Süresi: 500 milisaniye,  Led_Ok Süresi: 5 saniye");
            else
                Show_Message(Socket_Info() + " Hata: 2.Röle tetiklenemedi!");
        }

        /// <summary>
        /// Reads live sensor states: six local sensors first, then three sensors per reader
        /// together with their last events.
        /// </summary>
        private void Read_Sensors_Click(object sender, EventArgs e)
        {
            ZenroVia.SensorSignals sensors = new ZenroVia.SensorSignals();

            Clear_Message();
            if (Dvcs.Read_Sensors(Source, Port, Device_Num, sensors))
            {
                Show_Message(Socket_Info() + " = Sensör Bilgileri");
                Show_Message("--------------------------------------------------------------");
                Show_Message("");
                Show_Message("--------------------");
                Show_Message("Lokal Sensörler");
                Show_Message("--------------------");
                Show_Message("  -> EmergencyExit     = " + sensors.EmergencyExit.ToString());
                Show_Message("  -> Fire              = " + sensors.Fire.ToString());
                Show_Message("  -> Alarm             = " + sensors.Alarm.ToString());
                Show_Message("  -> TamperSwitch      = " + sensors.TamperSwitch.ToString());
                Show_Message("  -> ExtraSensor1      = " + sensors.ExtraSensor1.ToString());
                Show_Message("  -> ExtraSensor2      = " + sensors.ExtraSensor2.ToString());
                Show_Message("");
                Show_Message("--------------------");
                Show_Message("Okuyucu Sensörleri");
                Show_Message("-------------------");
                // The loop runs Const.MAX_READER_CAPACITY times rather than over the readers
                // found, so every reader slot is printed.
                for (int i = 0; i < Const.MAX_READER_CAPACITY; i++)
                {
                    // The :s format items have no effect, because every argument is already a
                    // string returned by Sola_Yasla.
                    Show_Message(string.Format("  -> Reader{0:s} :  Sensor1= {1:s}, Sensor1_Last_Event= {2:s}  |  Sensör2= {3:s}, Sensor2_Last_Event= {4:s}  |  Exit= {5:s}, Exit_Last_Event= {6:s}",
                        Global.Sola_Yasla(i.ToString(), 2, ' '),
                        Global.Sola_Yasla(sensors[i].Sensor1.ToString(), 5, ' '), Global.Sola_Yasla(sensors[i].Sensor1_Last_Event.ToString(), 30, ' '),
                        Global.Sola_Yasla(sensors[i].Sensor2.ToString(), 5, ' '), Global.Sola_Yasla(sensors[i].Sensor2_Last_Event.ToString(), 30, ' '),
                        Global.Sola_Yasla(sensors[i].Exit.ToString(), 5, ' '), Global.Sola_Yasla(sensors[i].Exit_Last_Event.ToString(), 30, ' ')));
                }
            }
            else
                Show_Message(Socket_Info() + " Hata: Sensör bilgileri okunamadı!");
        }

        /// <summary>
        /// Shows the card mask in quotes, as 0x followed by the result of Global.Dec64ToHex with
        /// 16. cardMask starts at 0 and is shown only when the read succeeds.
        /// </summary>
        private void Btn_Read_Card_Mask_Value_Click(object sender, EventArgs e)
        {
            ulong cardMask = 0;

            Clear_Message();

            if (Dvcs.Read_Card_Mask_Value(Source, Port, Device_Num, ref cardMask))
                Show_Message(Socket_Info() + " = Kart maskeleme değeri \"0x" + Global.Dec64ToHex(cardMask, 16) + "\"");
            else
                Show_Message(Socket_Info() + " Hata: Kart maskeleme değeri okunamadı");
        }

        /// <summary>
        /// Writes the value returned by Dvcs.Empty_Card_Num as the card mask. On success it calls
        /// the read handler with null sender and arguments to show what the device now reports.
        /// </summary>
        private void Btn_Write_Card_Mask_Value_Click(object sender, EventArgs e)
        {
            Clear_Message();

            ulong cardMask = Dvcs.Empty_Card_Num();
            if (Dvcs.Write_Card_Mask_Value(Source, Port, Device_Num, cardMask))
                Btn_Read_Card_Mask_Value_Click(null, null);
            else
                Show_Message(Socket_Info() + " Hata: Kart maskeleme değeri değiştirilemedi!");
        }

        /// <summary>
        /// Reads the local sensor settings: the task and active signal of each of six sensors, then
        /// the relays fired for emergency, fire and alarm.
        /// </summary>
        private void Read_Local_Sensor_Settings_Click(object sender, EventArgs e)
        {
            ZenroVia.LocalSensorSettings sensors = new ZenroVia.LocalSensorSettings();

            Clear_Message();
            if (Dvcs.Read_Local_Sensor_Settings(Source, Port, Device_Num, sensors))
            {
                Show_Message(Socket_Info() + " = Lokal Sensör Ayarları");
                Show_Message("-----------------------------------------------------------------------------------------------------------------------");
                Show_Message("Acil Çıkış Sensörü :  Sensör Görevi = " + sensors.EmergencyExitSensor_Task.ToString() + ",   Çalışma Sinyali = " + sensors.EmergencyExit_ActiveSignal.ToString());
                Show_Message("Yangın Sensörü     :  Sensör Görevi = " + sensors.FireSensor_Task.ToString() + ",   Çalışma Sinyali = " + sensors.FireSensor_ActiveSignal.ToString());
                Show_Message("Alarm Sensörü      :  Sensör Görevi = " + sensors.AlarmSensor_Task.ToString() + ",   Çalışma Sinyali = " + sensors.AlarmSensor_ActiveSignal.ToString());
                Show_Message("Tamper Sensörü     :  Sensör Görevi = " + sensors.TamperSensor_Task.ToString() + ",   Çalışma Sinyali = " + sensors.TamperSensor_ActiveSignal.ToString());
                Show_Message("Lokal Sensör 1     :  Sensör Görevi = " + sensors.Sensor1_Task.ToString() + ",   Çalışma Sinyali = " + sensors.Sensor1_ActiveSignal.ToString());
                Show_Message("Lokal Sensör 2     :  Sensör Görevi = " + sensors.Sensor2_Task.ToString() + ",   Çalışma Sinyali = " + sensors.Sensor2_ActiveSignal.ToString());
                Show_Message("");
                Show_Message(Socket_Info() + " Triggered_Relays");
                Show_Message("----------------------------------------");
                // Each Triggered_Relays entry is printed through its own ToString.
                Show_Message("   Emergency                : " + sensors.Triggered_Relays.Emergency.ToString());
                Show_Message("   Fire                     : " + sensors.Triggered_Relays.Fire.ToString());
                Show_Message("   Alarm                    : " + sensors.Triggered_Relays.Alarm.ToString());
            }
            else
                Show_Message(Socket_Info() + " Hata: Lokal sensör ayarları okunamadı!");
        }

        /// <summary>
        /// Fills a new LocalSensorSettings with fixed tasks, sets all six active signals to Low and
        /// chooses relays with durations, then writes it to the device.
        /// </summary>
        private void Write_Local_Sensor_Settings_Click(object sender, EventArgs e)
        {
            ZenroVia.LocalSensorSettings sensors = new ZenroVia.LocalSensorSettings();

            Clear_Message();

            sensors.EmergencyExitSensor_Task = ZenroVia.LocalSensorSettings.EmergencyExitSensorWorkingTask.ContinuousTrigger;
            sensors.FireSensor_Task = ZenroVia.LocalSensorSettings.FireSensorWorkingTask.ContinuousTrigger;
            sensors.AlarmSensor_Task = ZenroVia.LocalSensorSettings.LocalSensorWorkingTask.Enable;
            sensors.TamperSensor_Task = ZenroVia.LocalSensorSettings.TamperSensorWorkingTask.TamperSwitch;
            sensors.Sensor1_Task = ZenroVia.LocalSensorSettings.LocalSensorWorkingTask.Disable;
            sensors.Sensor2_Task = ZenroVia.LocalSensorSettings.LocalSensorWorkingTask.Disable;
            sensors.EmergencyExit_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;
            sensors.FireSensor_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;
            sensors.AlarmSensor_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;
            sensors.TamperSensor_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;
            sensors.Sensor1_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;
            sensors.Sensor2_ActiveSignal = ZenroVia.Reader.ReaderSensors.ReaderSensorSignal.Low;

            // Relays are set by index. The listed Emergency and Fire entries are set to false and
            // Alarm entries 6 and 11 to true. The durations are 4000, 5000 and 2000.
            sensors.Triggered_Relays.Emergency.Relays[7] = false;
            sensors.Triggered_Relays.Emergency.Relays[10] = false;
            sensors.Triggered_Relays.Emergency.Relay_Duration = 4000;
            sensors.Triggered_Relays.Fire.Relays[8] = false;
            sensors.Triggered_Relays.Fire.Relays[9] = false;
            sensors.Triggered_Relays.Fire.Relay_Duration = 5000;
            sensors.Triggered_Relays.Alarm.Relays[6] = true;
            sensors.Triggered_Relays.Alarm.Relays[11] = true;
            sensors.Triggered_Relays.Alarm.Relay_Duration = 2000;

            if (Dvcs.Write_Local_Sensor_Settings(Source, Port, Device_Num, sensors))
            {
                // The read handler calls Clear_Message itself, so the success line is shown after
                // it. Shown before, it would be wiped.
                Read_Local_Sensor_Settings_Click(null, null);
                Show_Message("-> Lokal sensör ayarları başarıyla yazıldı.");
            }
            else
                Show_Message(Socket_Info() + " Hata: Lokal sensör ayarları yazılamadı!");
        }

        /// <summary>
        /// Reads whether daylight saving time is on and shows one of two texts. The flag starts at
        /// false and is used only when the read succeeds.
        /// </summary>
        private void Read_Daylight_Saving_Time_Click(object sender, EventArgs e)
        {
            bool isDaylightSavingTime = false;

            Clear_Message();
            if (Dvcs.Read_Daylight_Saving_Time(Source, Port, Device_Num, ref isDaylightSavingTime))
            {
                Show_Message(Socket_Info() + " = " + (isDaylightSavingTime == true ? "Yaz saati uygulaması etkin" : "Yaz saati uygulaması devredışı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Yaz saati uygulaması durumu okunamadı!");
        }

        /// <summary>
        /// Every call writes true. The message is chosen from this local variable, so it repeats
        /// what was sent rather than a value read back from the device.
        /// </summary>
        private void Write_Daylight_Saving_Time_Click(object sender, EventArgs e)
        {
            bool isDaylightSavingTime = true;

            Clear_Message();
            if (Dvcs.Write_Daylight_Saving_Time(Source, Port, Device_Num, isDaylightSavingTime))
            {
                Show_Message(Socket_Info() + " = " + (isDaylightSavingTime == true ? "Yaz saati uygulaması etkinleştirildi" : "Yaz saati uygulaması devredışı bırakıldı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Yaz saati uygulaması durumu yazılamadı!");
        }

        /// <summary>
        /// Reads the time sync mode into a flag that starts at false, and shows one of two texts on
        /// success.
        /// </summary>
        private void Read_TimeSync_Mode_Click(object sender, EventArgs e)
        {
            bool isTimeSyncMode = false;

            Clear_Message();
            if (Dvcs.Read_TimeSync_Mode(Source, Port, Device_Num, ref isTimeSyncMode))
            {
                Show_Message(Socket_Info() + " = " + (isTimeSyncMode == true ? "Saat eşitleme modu etkin" : "Saat eşitleme modu devredışı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Saat eşitleme modu okunamadı!");
        }

        /// <summary>
        /// Every call writes true. As with daylight saving, the message reflects the value sent,
        /// not one read back.
        /// </summary>
        private void Write_TimeSync_Mode_Click(object sender, EventArgs e)
        {
            bool isTimeSyncMode = true;

            Clear_Message();
            if (Dvcs.Write_TimeSync_Mode(Source, Port, Device_Num, isTimeSyncMode))
            {
                Show_Message(Socket_Info() + " = " + (isTimeSyncMode == true ? "Saat eşitleme modu etkinleştirildi" : "Saat eşitleme modu devredışı bırakıldı"));
            }
            else
                Show_Message(Socket_Info() + " Hata: Saat eşitleme modu yazılamadı!");
        }

        /// <summary>
        /// Reads the group access zones, prints the enable flag, then the Group_Id, Capacity and
        /// AccessCount of each of the AccessZonesCount() entries.
        /// </summary>
        private void Read_Group_Access_Zones_Click(object sender, EventArgs e)
        {
            Clear_Message(); 
            ZenroVia.AccessZonesLib.GroupAccessZones groupAccessZones = new ZenroVia.AccessZonesLib.GroupAccessZones();
            if (Dvcs.Read_Group_Access_Zones(Source, Port, Device_Num, groupAccessZones))
            {
                Show_Message("Group Access Zones: " + (groupAccessZones.Enable == true ? " <Enable>" : " <Disable>"));
                for (int i = 0; i < groupAccessZones.AccessZonesCount(); i++)
                {
                    Show_Message("Group_Id: " + groupAccessZones[i].Group_Id.ToString() + ",  Capacity: " + groupAccessZones[i].Capacity.ToString() + ",  AccessCount : " + groupAccessZones[i].AccessCount.ToString());
                }
            }
            else
                Show_Message(Socket_Info() + " Hata: Grup erişim bölgeleri okunamadı!");
        }

        /// <summary>
        /// Fills every zone of a new GroupAccessZones from its index and writes them all in one
        /// call. i = 0 gives Group_Id 1, Capacity 50 and AccessCount 10; i = 2 gives 3, 52 and 12.
        /// </summary>
        private void Write_Group_Access_Zones_Click(object sender, EventArgs e)
        {
            Clear_Message(); 
            ZenroVia.AccessZonesLib.GroupAccessZones groupAccessZones = new ZenroVia.AccessZonesLib.GroupAccessZones();
            groupAccessZones.Enable = true;
            for (int i = 0; i < groupAccessZones.AccessZonesCount(); i++)
            {
                // i is cast to uint before the addition, so the sum is a uint.
                groupAccessZones[i].Group_Id = (uint)i + 1;
                groupAccessZones[i].Capacity = (uint)i + 50;
                groupAccessZones[i].AccessCount = (uint)i + 10;
            }

            if (Dvcs.Write_Group_Access_Zones(Source, Port, Device_Num, groupAccessZones))
                Show_Message(Socket_Info() + " Grup erişim bölgeleri cihaza başarıyla yazıldı.");
            else
                Show_Message(Socket_Info() + " Hata: Grup erişim bölgeleri yazılamadı!");
        }

        /// <summary>
        /// Reads whether card reading over Ethernet is on. The out value is used only when the call
        /// returns true, and the switch on the bool covers both of its values.
        /// </summary>
        private void Read_Ethernet_Read_Card_Mode_Click(object sender, EventArgs e)
        {
            Clear_Message();
            bool isReadMode;
            if (Dvcs.Read_Ethernet_Read_Card_Mode(Source, Port, Device_Num, out isReadMode))
            {
                switch (isReadMode)
                {
                    case false:
                        Show_Message(Socket_Info() + " = Ethernetten kart okuma modu devre dışı");
                        break;
                    case true:
                        Show_Message(Socket_Info() + " = Ethernetten kart okuma modu etkin");
                        break;
                }
            }
            else
                Show_Message(Socket_Info() + " Hata: Ethernetten kart okuma modu okunamadı!");
        }
    }
}
