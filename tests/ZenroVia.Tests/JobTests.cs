/*
 * Drives the Panel Demo's Form1 end to end against panels a PanelFixture runs on loopback, with
 * one test per job. Each test opens a fixture and a DemoForm, presses the form's buttons by name,
 * and checks the text left in the message area, the rows of a list view, or the lines in the
 * fixture's Printed log. Where a button answers only in a message box, which DemoForm closes, the
 * test calls Devices, Monitoring or Broadcast directly and asserts their return values and
 * read-back data. Waits are bounded polling loops that pump the form between checks, so a panel
 * that never answers fails the test rather than hanging it. Const.CONNECTION_TIMEOUT is static and
 * shared, so any test that changes it puts it back in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ZenroVia.Tests
{
    /// <summary>
    /// One test per job of the Panel Demo, run as a user runs it: Form1's buttons against the
    /// stand-in panel on loopback, and, where a button answers with a message box, the call it
    /// makes.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Source is the loopback address the fixtures answer on, and Device_Num is the panel
        /// number they use by default. The direct library calls below pass both, so they reach the
        /// same panel the form talks to.
        /// </summary>
        private const string Source = PanelFixture.Address;
        private const int Device_Num = PanelFixture.Device_Num;

        /// <summary>
        /// A null address keeps the form's own defaults, and those are checked first. That way the
        /// test proves that typing an address and port into the boxes is what points Read_Device_Id
        /// at the fixture. The reply line carries the typed address and port followed by panel
        /// number 1.
        /// </summary>
        [Fact]
        public void the_Panel_Demo_starts_and_talks_to_the_address_typed_in()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(null))
            {
                Assert.Equal("192.168.1.14", Demo.Text("Device_IP"));
                Assert.Equal("5000", Demo.Text("Device_Port"));

                Demo.Type("Device_IP", Source);
                Demo.Type("Device_Port", "");
                Demo.Type("Device_Port", Panel.Port.ToString());
                Assert.Contains("127.0.0.1:" + Panel.Port + "->1 = Cihaz Id.......: 0xB8C745DE", Demo.Click("Read_Device_Id"));
            }
        }

        /// <summary>
        /// Runs the identity jobs in order, because later steps depend on earlier ones. The name
        /// written by Write_Device_Name is what Read_Device_Name and Read_Device_Info show, and the
        /// id written by Write_Device_Id makes the later number change fail. A second fixture with
        /// panel number 2 gives the form a panel that exists but does not answer to number 1.
        /// </summary>
        [Fact]
        public void the_panel_is_found_and_its_identity_read_and_changed()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (PanelFixture Other = new PanelFixture(2, null))
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                // Device_Control reports the capacities and reader count of the fixture's panel:
                // 10000 users, 100000 log records and 16 readers.
                string Shown = Demo.Click("Device_Control");
                Assert.Contains("->1 Cihaz bulundu.", Shown);
                Assert.Contains("azami kullanıcı sayısı: 10000", Shown);
                Assert.Contains("azami kayıt sayısı: 100000", Shown);
                Assert.Contains("Okuyucu Sayısı.: 16", Shown);
                // The new number shown is 1, the same as Device_Num, so the steps that follow
                // still reach the panel as number 1.
                Assert.Contains("Yeni Cihaz No    = 1", Demo.Click("Device_Num_Change"));
                Assert.Contains("yeni adı \"Bir Panel Adı\"", Demo.Click("Write_Device_Name"));
                Assert.Contains("Cihaz Adı \"Bir Panel Adı\"", Demo.Click("Read_Device_Name"));
                Assert.Contains("Cihaz tipi \"PanelDevice stand-in\"", Demo.Click("Read_Device_Type"));
                Assert.Contains("Cihaz versiyonu \"1030\"", Demo.Click("Read_Device_Version"));
                Assert.Contains("Cihaz seri nosu \"B8C745DE\"", Demo.Click("Read_Device_Serial_Number"));
                Shown = Demo.Click("Read_Device_Info");
                // The info block includes the port the form connected to, so it is compared with
                // Panel.Port rather than a fixed number.
                Assert.Contains("Port No..............: " + Panel.Port, Shown);
                Assert.Contains("Cihaz Adı............: Bir Panel Adı", Shown);
                Assert.Contains("Cihaz Seri No........: B8C745DE", Shown);

                // Read_Device_Id must show the id that Write_Device_Id just wrote, which proves
                // the write reached the panel and not only the form.
                Assert.Contains("Yeni Cihaz Id    = 0xBB001720", Demo.Click("Write_Device_Id"));
                Assert.Contains("Cihaz Id.......: 0xBB001720", Demo.Click("Read_Device_Id"));
                // The number change names the panel by its old id, which it no longer has.
                Assert.Contains("Cihaz no değiştirilemedi!", Demo.Click("Device_Num_Change"));

                // The form always asks for panel number 1, and panel 2 does not answer that.
                Demo.Type("Device_Port", Other.Port.ToString());
                // A lookup on a panel that never answers waits out the full connection timeout, so
                // the timeout is cut to 300 for this one click. The old value goes back in finally
                // because every later test in the run reads the same static.
                int Timeout = Const.CONNECTION_TIMEOUT;
                Const.CONNECTION_TIMEOUT = 300;
                try
                {
                    Assert.Contains("->1 Cihaz bulunamadı!", Demo.Click("Device_Control"));
                }
                finally
                {
                    Const.CONNECTION_TIMEOUT = Timeout;
                }
            }
        }

        /// <summary>
        /// Pressing each write button and then its read button checks that the panel stores and
        /// returns exactly what the form writes. The direct calls first give those settings values
        /// that differ from the buttons', so an unchanged panel value cannot pass the read by
        /// chance.
        /// </summary>
        [Fact]
        public void panel_settings_are_written_and_read_back()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Devices Device = new Devices();
                int Port = Panel.Port;
                // Settings whose button writes the panel's default get another value first.
                Assert.True(Device.Write_Presentation_Card(Source, Port, Device_Num, 0x1234));
                Assert.True(Device.Write_Deleting_Card(Source, Port, Device_Num, 0x5678));
                Assert.True(Device.Write_Card_Mask_Value(Source, Port, Device_Num, 0xFFFF));
                Assert.True(Device.Write_Ethernet_Read_Card_Mode(Source, Port, Device_Num, true));
                Assert.True(Device.Write_Language(Source, Port, Device_Num, Devices.DeviceLanguage.langEN));
                Assert.True(Device.Write_Crypto_Comm(Source, Port, Device_Num, true));

                // Each row holds the write button, the read button and a fragment the read must
                // show. The rows run in order against one panel, so a row's read sees every write
                // before it.
                string[][] Pairs =
                {
                    new[] { "Write_Baudrate", "Read_Baudrate", "Baudrate \"115200 bps\"" },
                    new[] { "Write_Work_Mode", "Read_Work_Mode", "Çalışma Modu \"Online\"" },
                    new[] { "Write_Presentation_Card", "Read_Presentation_Card", "Tanıtma Kartı \"0x0000000000000000\"" },
                    new[] { "Write_Deleting_Card", "Read_Deleting_Card", "Silme Kartı \"0x0000000000000000\"" },
                    new[] { "Write_System_Started_Signal_Status", "Btn_Read_System_Started_Signal_Status", "verme durumu \"True\"" },
                    new[] { "Btn_Write_Alarm_Relay_Duration_of_Readers", "Btn_Read_Alarm_Relay_Duration_of_Readers", "\"10000 milisaniye\"" },
                    new[] { "Btn_Write_Card_Mask_Value", "Btn_Read_Card_Mask_Value", "maskeleme değeri \"0x7FFFFFFFFFFFFFFF\"" },
                    new[] { "Write_Local_Sensor_Sensibility", "Read_Local_Sensor_Sensibility", "Local Sensor Sensibility değeri 100" },
                    new[] { "Write_Door_Sensor_Sensibility", "Read_Door_Sensor_Sensibility", "Door Sensor Sensibility değeri 25" },
                    new[] { "Write_Daylight_Saving_Time", "Read_Daylight_Saving_Time", "Yaz saati uygulaması etkin" },
                    new[] { "Write_TimeSync_Mode", "Read_TimeSync_Mode", "Saat eşitleme modu etkin" },
                    new[] { "Write_Ethernet_Read_Card_Mode", "Read_Ethernet_Read_Card_Mode", "kart okuma modu devre dışı" },
                    new[] { "Write_Language", "Read_Language", "Cihaz dili langTR" },
                    new[] { "Write_Crypto_Comm", "Read_Crypto_Comm", "Kriptolu çalışma özelliği devredışı" },
                    new[] { "Btn_Write_Access_Control_Status", "Btn_Read_Access_Control_Status", "Yetkilendirme özelliği etkin" },
                    new[] { "Write_Mifare_Card_Settings", "Read_Mifare_Card_Settings", "DESFire App_Id                  : 201F03" },
                    new[] { "Write_Network_Settings", "Btn_Read_Network_Settings", "Domain_Name     : www.torvitra.com.tr" },
                };
                foreach (string[] Pair in Pairs)
                {
                    // "Hata" begins the form's failure messages, as in the password test, so a
                    // write that reports any failure stops the test at that row.
                    Assert.DoesNotContain("Hata", Demo.Click(Pair[0]));
                    Assert.Contains(Pair[2], Demo.Click(Pair[1]));
                }
                // After the loop, the message area still holds the output of the last row, the
                // network settings read, so more fields of that block are checked here.
                string Shown = Demo.Text("Msg_List");
                Assert.Contains("Device_IP       : 192.168.1.14", Shown);
                Assert.Contains("Server_IP       : 192.168.1.5", Shown);
                Assert.Contains("Method          : Post", Shown);
                Assert.Contains("NTP Server_IP   : 0.0.0.0", Shown);

                // Writes the options directly with Daylight_Saving_Time set, then presses the
                // form's write and read buttons. The read must show both Access_Control and
                // Daylight_Saving_Time as True.
                Devices.DeviceOptions Options = new Devices.DeviceOptions();
                Options.Daylight_Saving_Time = true;
                Assert.True(Device.Write_Device_Options(Source, Port, Device_Num, Options));
                Demo.Click("Write_Device_Options");
                Shown = Demo.Click("Read_Device_Options");
                Assert.Contains("Access_Control        : True", Shown);
                Assert.Contains("Daylight_Saving_Time  : True", Shown);

                // The array starts with nonzero bytes, so the comparison with six zero bytes
                // passes only if Read_Default_Key overwrote all of it with what the button wrote.
                byte[] Key = { 9, 9, 9, 9, 9, 9 };
                Assert.Contains("Yeni Key: 000000000000", Demo.Click("Write_Default_Key"));
                Assert.True(Device.Read_Default_Key(Source, Port, Device_Num, ref Key));
                Assert.Equal(new byte[6], Key);

                // Decodes a 64-bit pattern with set and clear bits spread across the word into
                // event options, writes them, and reads them into a fresh object. Encode must give
                // back the same pattern, so every bit has to survive the round trip in its place.
                LogLib.LogEventOptions Events = new LogLib.LogEventOptions(), Events_Back = new LogLib.LogEventOptions();
                Events.Decode(0x0123456789ABCDEF);
                Assert.True(Device.Write_Log_Event_Options(Source, Port, Device_Num, Events));
                Assert.True(Device.Read_Log_Event_Options(Source, Port, Device_Num, Events_Back));
                Assert.Equal(0x0123456789ABCDEFUL, Events_Back.Encode());
            }
        }

        /// <summary>
        /// The library first sets a date and a time far from the PC clock, so the read buttons are
        /// seen to report what the panel holds. The form's write buttons then set the panel from
        /// the PC.
        /// </summary>
        [Fact]
        public void the_panel_clock_is_set_from_the_PC()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Devices Device = new Devices();
                Assert.True(Device.Write_Date(Source, Panel.Port, Device_Num, new DateTime(2031, 7, 19)));
                Assert.True(Device.Write_Time(Source, Panel.Port, Device_Num, new DateTime(2000, 1, 1, 3, 4, 5)));
                Assert.Contains("Cihaz Tarihi \"" + new DateTime(2031, 7, 19).ToShortDateString() + "\"", Demo.Click("Read_Date"));
                Assert.Contains("Cihaz Saati \"" + new DateTime(2000, 1, 1, 3, 4, 5).ToShortTimeString() + "\"", Demo.Click("Read_Time"));

                Demo.Click("Write_Date");
                Demo.Click("Write_Time");
                // Before and After bracket the two reads, and either may match, so a minute or day
                // that turns over between them still passes. For example, with Before at 23:59:59
                // and After at 00:00:01, the date read matches one of the two.
                DateTime Before = DateTime.Now;
                string Date = Demo.Click("Read_Date");
                string Time = Demo.Click("Read_Time");
                DateTime After = DateTime.Now;
                Assert.True(Date.Contains(Before.ToShortDateString()) || Date.Contains(After.ToShortDateString()), Date);
                Assert.True(Time.Contains(Before.ToShortTimeString()) || Time.Contains(After.ToShortTimeString()), Time);
            }
        }

        /// <summary>
        /// Each relay and alarm command makes the panel print one line. The lines are sorted by
        /// ordinal comparison before the check, so the test does not depend on the order in which
        /// the panel handled them.
        /// </summary>
        [Fact]
        public void relays_alarm_and_sensors_are_driven_and_programmed()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Devices Device = new Devices();
                Assert.Contains("Tüm röleler çalıştırıldı", Demo.Click("Trigger_All_Relays"));
                Assert.Contains("Tüm röleler durduruldu", Demo.Click("Stop_All_Relays"));
                Assert.Contains("Alarm sinyali çalıştırıldı", Demo.Click("Trigger_Alarm_Signal"));
                Assert.Contains("Alarm sinyali durduruldu", Demo.Click("Stop_Alarm_Signal"));
                Assert.Contains("2.Röle tetiklendi", Demo.Click("Trigger_Relay"));
                // Opens relay 3 for 750 ms directly; the panel prints this as "relay 3 open 750
                // ms, led 0 ms" among the lines below.
                Assert.True(Device.Trigger_Relay(Source, Panel.Port, 3, 750));
                // Trigger_Relay waits 10 ms for each answer, so its two relays may be printed in
                // either order.
                Assert.Equal(new[]
                {
                    "alarm off", "alarm on", "relay 1 open 100 ms, led 3000 ms", "relay 2 open 500 ms, led 5000 ms",
                    "relay 3 open 750 ms, led 0 ms", "relays all closed", "relays all open"
                }, Panel.Printed.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).OrderBy(Line => Line, StringComparer.Ordinal));

                // Switches two inputs on at the panel itself: fire, and the exit input of reader 3
                // with event 7. Exactly two "True" values prove no other input changed. The 47
                // AccessSuccessful fields match 16 readers with three inputs each, less the exit
                // that now reports event 7.
                Panel.Panel.Sensor("fire", true, null);
                Panel.Panel.Sensor("3.exit", true, 7);
                string Shown = Demo.Click("Read_Sensors");
                Assert.Contains("Fire              = True", Shown);
                Assert.Contains("Reader2  :  Sensor1= False, Sensor1_Last_Event= AccessSuccessful", Shown);
                Assert.Contains("Exit= True , Exit_Last_Event= 7 ", Shown);
                Assert.Equal(2, Shown.Split(new[] { "True" }, StringSplitOptions.None).Length - 1);
                Assert.Equal(47, Shown.Split(new[] { "AccessSuccessful" }, StringSplitOptions.None).Length - 1);

                // Write_Relays writes a program for each day from Monday to Sunday, and Sunday's
                // is read back directly. Its 100 entries step by one minute: entry i runs from
                // minute i+1 to minute i+2 of the day. So entry 58 runs from 00:59 to 01:00, and
                // entry 99 from 01:40 to 01:41.
                Shown = Demo.Click("Write_Relays");
                Assert.Contains("Monday gününe ait programlar başarı ile yazıldı.", Shown);
                Assert.Contains("Sunday gününe ait programlar başarı ile yazıldı.", Shown);
                RelayLib.Relays Relays = new RelayLib.Relays();
                Assert.True(Device.Read_Relays(Source, Panel.Port, Device_Num, RelayLib.RelayDays.Sunday, Relays));
                Assert.Equal(100, Relays.Count());
                Assert.Equal(new[] { 0, 1, 0, 2, 1 }, new[] { Relays[0].Hour1, Relays[0].Min1, Relays[0].Hour2, Relays[0].Min2, Relays[0].Relay });
                Assert.Equal(new[] { 0, 59, 1, 0, 1 }, new[] { Relays[58].Hour1, Relays[58].Min1, Relays[58].Hour2, Relays[58].Min2, Relays[58].Relay });
                Assert.Equal(new[] { 1, 40, 1, 41, 2 }, new[] { Relays[99].Hour1, Relays[99].Min1, Relays[99].Hour2, Relays[99].Min2, Relays[99].Relay });

                // The button shows the settings it writes before its success line. The read then
                // must show the Fire input enabled with its relay list.
                Shown = Demo.Click("Write_Local_Sensor_Settings");
                Assert.Contains("Lokal Sensör 1     :  Sensör Görevi = Disable", Shown);
                Assert.Contains("Alarm                    : Enabled: True, Relay6, Relay11, Relay_Duration: 2000", Shown);
                Assert.Contains("Lokal sensör ayarları başarıyla yazıldı.", Shown);
                Assert.Contains("Fire                     : Enabled: True, Relay1, Relay2, Relay3, Relay4, Relay5, Relay6, Relay7, Relay10",
                    Demo.Click("Read_Local_Sensor_Settings"));
            }
        }

        /// <summary>
        /// The form writes its reader setup with one button, and the setup is read back directly.
        /// Reader 2 is checked field by field, readers 3 and 8 on single settings, and reader 9
        /// must carry the name "Reader-9".
        /// </summary>
        [Fact]
        public void readers_are_written_and_read_back()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Readers Back = new Readers();
                Assert.Contains("Okuyucular başarı ile cihaza yazıldı.", Demo.Click("Write_Readers"));
                Assert.True(new Devices().Read_Readers(Source, Panel.Port, Device_Num, Back));
                Assert.Equal("Garaj Giriş Kapısı", Back.Reader1.Name);
                Assert.Equal("Garaj Çıkış Kapısı", Back.Reader2.Name);
                Assert.Equal(new uint[] { 10000, 5000, 456, 123, 2000, 5000 }, new[]
                {
                    Back.Reader2.Relay_Duration.Relay, Back.Reader2.Relay_Duration.Led_Ok, Back.Reader2.WorkGroup.Group_Id,
                    Back.Reader2.WorkGroup.Parent_Group_Id, Back.Reader2.Card_Read_Rate, Back.Reader2.Repeated_Card_Duration
                });
                Assert.Equal("Relay2, Relay5, Relay6", Back.Reader2.Relays.ToString());
                Assert.Equal(Reader.ReaderPasswordUsageState.rpsPasswordOnly, Back.Reader2.Password_Usage);
                Assert.Equal(Reader.ReaderSensors.ReaderSensorTaskState.rssInCounter, Back.Reader3.Sensors.SensorE.TaskState);
                Assert.Equal("Turnike-2", Back.Reader8.Name);
                Assert.Equal(500u, Back.Reader8.Relay_Duration.Relay);
                Assert.Equal("Reader-9", Back.Reader9.Name);
            }
        }

        /// <summary>
        /// One press of Write_Access_Groups must leave time codes, a holiday list, time zones and
        /// access groups on the panel, while door zones stay empty. Each part is then counted and
        /// listed. Erase_All_Access_Conf must bring both the group count and the time-code count
        /// back to 0.
        /// </summary>
        [Fact]
        public void access_rules_are_written_read_and_erased()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Assert.Contains("Access grupları cihaza başarı ile eklendi.", Demo.Click("Write_Access_Groups"));
                Assert.Contains("Zaman kodu sayısı \"2\"", Demo.Click("Read_Time_Code_Count"));
                string Shown = Demo.Click("Read_Time_Code");
                Assert.Contains("|     0 | 08:30~09:00 - Geçiş Hakkı:   0 - Trigger Relays: 1, 3", Shown);
                Assert.Contains("| 12:30~13:30 - Geçiş Hakkı:   1 - Trigger Relays:", Shown);
                Assert.Contains("|     1 | 00:00~24:00 - Geçiş Hakkı:   5", Shown);
                Assert.Contains("Tatil günleri sayısı \"1\"", Demo.Click("Read_Holidays_Count"));
                Assert.Contains("|     0 | 01/01, 04/23, 05/19, 08/30, 10/29", Demo.Click("Read_Holiday"));
                Assert.Contains("Kapı bölgesi sayısı \"0\"", Demo.Click("Read_Door_Zone_Count"));
                Assert.Contains("Kapı Bölgesi Sayısı....: 0", Demo.Click("Read_Door_Zone"));
                Assert.Contains("Zaman bölgesi sayısı \"2\"", Demo.Click("Read_Time_Zone_Count"));
                Shown = Demo.Click("Read_Time_Zone");
                Assert.Contains("|     0 | Time Code: 0, Door Zone: -", Shown);
                Assert.Contains("|     1 | Time Code: 1, Door Zone: -", Shown);
                Assert.Contains("Geçiş grubu sayısı \"2\"", Demo.Click("Read_Access_Group_Count"));
                Shown = Demo.Click("Read_Access_Groups");
                Assert.Contains("|     0 | 19740      | Continuous    |           1 |", Shown);
                Assert.Contains("|     1 | 19750      | Continuous    |           0 |", Shown);

                // Group access zones are written and listed with their own buttons; each line
                // gives a group id, its capacity and its access count.
                Assert.Contains("Grup erişim bölgeleri cihaza başarıyla yazıldı.", Demo.Click("Write_Group_Access_Zones"));
                Shown = Demo.Click("Read_Group_Access_Zones");
                Assert.Contains("Group Access Zones:  <Enable>", Shown);
                Assert.Contains("Group_Id: 1,  Capacity: 50,  AccessCount : 10", Shown);
                Assert.Contains("Group_Id: 16,  Capacity: 65,  AccessCount : 25", Shown);

                Assert.Contains("silindi", Demo.Click("Erase_All_Access_Conf"));
                Assert.Contains("Geçiş grubu sayısı \"0\"", Demo.Click("Read_Access_Group_Count"));
                Assert.Contains("Zaman kodu sayısı \"0\"", Demo.Click("Read_Time_Code_Count"));
            }
        }

        /// <summary>
        /// The form's user rows show cards in decimal: 0x9C4BAE0A is 2622205450 and 0x8C30AB0A is
        /// 2351999754, the two cards the later steps change and read back by number.
        /// </summary>
        [Fact]
        public void users_are_written_changed_read_and_erased()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Devices Device = new Devices();
                int Port = Panel.Port;
                UserLib.Users Users = PanelRuleTests.Sample_Users(), Change = new UserLib.Users();
                UserLib.User Read = new UserLib.User();

                // Writing an empty list returns false; only then are the three sample users
                // written.
                Assert.False(Device.Write_Users(Source, Port, Device_Num, new UserLib.Users(), true));
                Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));
                Demo.Click("Read_User_Count");
                Assert.Equal("3", Demo.Text("Edit_Users_Count"));
                Demo.Click("Read_User");
                Assert.Equal(new[]
                {
                    ";2622205450;;543210;987654321;Normal Geçiş;Reader2: Soft;30;;",
                    ";2351999754;Ayşe Kaya;98765432101;12345;Normal Geçiş;-;No Credit Usage;Access Group Id= 3;Relay2, Relay5"
                }, Demo.Rows("Users_List"));

                Users[0].Password = 4321;
                Users[1].Readers.Reader1.Time_Limit = 10;
                // Update_Users sends the changed list, and each change is then read back by its
                // card to show it reached that user.
                Assert.True(Device.Update_Users(Source, Port, Device_Num, Users, true, true, true, true, true, true));
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
                Assert.Equal(4321UL, Read.Password);
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x9C4BAE0AUL, Read));
                Assert.Equal(10, Read.Readers.Reader1.Time_Limit);

                // A user appended on its own, with a 64-bit card number, must be readable by that
                // number with its forbidden flag set.
                UserLib.User Appended = new UserLib.User();
                Appended.Set_Card_Info(0x0004975FB1B00180UL);
                Appended.Access_Info.Forbidden = true;
                Assert.True(Device.User_Append(Source, Port, Device_Num, Appended));
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x0004975FB1B00180UL, Read));
                Assert.True(Read.Access_Info.Forbidden);

                // Change holds only two cards. The access-info update clears the flag on the
                // appended user and sets it on 0x8C30AB0A, and reading both back shows each flag
                // moved on its own.
                Change.Add(0x0004975FB1B00180UL).Access_Info.Forbidden = false;
                Change.Add(0x8C30AB0AUL).Access_Info.Forbidden = true;
                Assert.True(Device.Users_Update_Access_Info(Source, Port, Device_Num, Change));
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x0004975FB1B00180UL, Read));
                Assert.False(Read.Access_Info.Forbidden);
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
                Assert.True(Read.Access_Info.Forbidden);

                // A credit of 100 reads back as 100. The second user gets NoCreditUsage cast
                // unchecked to int, which reads back as -1.
                Change.Clear();
                Change.Add(0x8C30AB0AUL).Credit = 100;
                Change.Add(0x9C4BAE0AUL).Credit = unchecked((int)Change[0].NoCreditUsage);
                Assert.True(Device.Write_Credit_To_Users(Source, Port, Device_Num, Change));
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
                Assert.Equal(100, Read.Credit);
                Assert.True(Device.Read_User(Source, Port, Device_Num, 0x9C4BAE0AUL, Read));
                Assert.Equal(-1, Read.Credit);

                // After Users_Forbidden for the two cards in Change, 0x8C30AB0A can no longer be
                // read, and the full list holds only the other two cards, in the order given.
                Assert.True(Device.Users_Forbidden(Source, Port, Device_Num, Change));
                Assert.False(Device.Read_User(Source, Port, Device_Num, 0x8C30AB0AUL, Read));
                UserLib.Users Left = new UserLib.Users();
                Assert.True(Device.Read_Users(Source, Port, Device_Num, Left));
                Assert.Equal(new[] { 0xCCD8AE0A3654UL, 0x0004975FB1B00180UL }, Enumerable.Range(0, Left.Count()).Select(i => Left[i].Card_Info));

                Assert.True(Device.Erase_All_Users(Source, Port, Device_Num));
                Demo.Click("Read_User_Count");
                Assert.Equal("0", Demo.Text("Edit_Users_Count"));
            }
        }

        /// <summary>
        /// Card 0x1001 is written with registration number 4242, card 0x1002 as forbidden, and
        /// 0x1003 not at all; each is then swiped on a different reader. The log list shows the
        /// newest first: the unknown card on reader 16 with event 1, then the forbidden card with
        /// event 2, then card 4097 (0x1001) on reader 3 with its registration number and
        /// AccessSuccessful.
        /// </summary>
        [Fact]
        public void swipes_are_logged_read_rolled_back_and_erased()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Devices Device = new Devices();
                int Port = Panel.Port;
                UserLib.Users Users = new UserLib.Users();
                Users.Add(0x1001).Registration_Number = 4242;
                Users.Add(0x1002).Access_Info.Forbidden = true;
                Assert.True(Device.Write_Users(Source, Port, Device_Num, Users, true));
                // Start is set one second back, so the first log's time still falls in range if
                // clock resolution rounds it below this moment.
                DateTime Start = DateTime.Now.AddSeconds(-1);
                Panel.Panel.Swipe(3, 0x1001, 0);
                Panel.Panel.Swipe(1, 0x1002, 0);
                Panel.Panel.Swipe(16, 0x1003, 0);

                Demo.Click("Read_Log_Count");
                Assert.Equal("3", Demo.Text("Edit_Log_Count"));
                Demo.Click("Read_Logs");
                string[] Rows = Demo.Rows("Log_List");
                Assert.Equal(3, Rows.Length);
                Assert.StartsWith("2;127.0.0.1;;1;16;4099;0;", Rows[0]);
                Assert.EndsWith(";Event 1", Rows[0]);
                Assert.EndsWith(";Event 2", Rows[1]);
                Assert.StartsWith("0;127.0.0.1;;1;3;4097;4242;", Rows[2]);
                Assert.EndsWith(";AccessSuccessful", Rows[2]);

                LogLib.Logs Logs = new LogLib.Logs();
                Assert.True(Device.Read_Logs(Source, Port, Device_Num, false, Logs));
                Assert.InRange(Logs[0].Time, Start, DateTime.Now);

                // The limited read returns only records not yet read: the first press gets all
                // three and the second gets none. Rolling back 2 and then forward 1 leaves one
                // record unread (0 unread, +2 gives 2, -1 gives 1), so the third press lists a
                // single row.
                Demo.Click("Read_Logs_Limited");
                Assert.Equal(3, Demo.Rows("Log_List").Length);
                Demo.Click("Read_Logs_Limited");
                Assert.Empty(Demo.Rows("Log_List"));
                Assert.True(Device.Log_Rollback(Source, Port, Device_Num, 2));
                Assert.True(Device.Log_Rollforward(Source, Port, Device_Num, 1));
                Demo.Click("Read_Logs_Limited");
                Assert.Single(Demo.Rows("Log_List"));

                Assert.True(Device.Erase_All_Logs(Source, Port, Device_Num));
                Demo.Click("Read_Log_Count");
                Assert.Equal("0", Demo.Text("Edit_Log_Count"));
            }
        }

        /// <summary>
        /// The button changes the password from empty to empty, which works while the panel has
        /// none. Once the library sets "s3cret", a change that claims the old password is empty
        /// fails, and so does the button. A Devices built with "s3cret" can change it back, after
        /// which the button works again.
        /// </summary>
        [Fact]
        public void the_password_is_changed_only_by_who_knows_it()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Assert.Contains("Cihazın yeni şifresi \"\"", Demo.Click("Change_Password"));
                Assert.True(new Devices().Change_Password(Source, Panel.Port, Device_Num, "", "s3cret"));
                Assert.False(new Devices().Change_Password(Source, Panel.Port, Device_Num, "", "other"));
                Assert.Contains("Hata: Cihaz şifresi değiştirilemedi!", Demo.Click("Change_Password"));

                Devices Owner = new Devices("s3cret");
                Assert.True(Owner.Change_Password(Source, Panel.Port, Device_Num, "s3cret", ""));
                Assert.Contains("Cihazın yeni şifresi \"\"", Demo.Click("Change_Password"));
            }
        }

        /// <summary>
        /// The panel is given a free loopback port as its monitor endpoint, so it connects there
        /// once the form goes online. One user is written first so that the first swipe is
        /// accepted.
        /// </summary>
        [Fact]
        public void swipes_reach_the_online_Panel_Demo_which_answers_accepted_cards()
        {
            int Monitor_Port = PanelFixture.Free_Port();
            using (PanelFixture Panel = new PanelFixture(Device_Num, new IPEndPoint(IPAddress.Loopback, Monitor_Port)))
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                UserLib.Users Users = new UserLib.Users();
                Users.Add(0x8C30AB0AUL);
                Assert.True(new Devices().Write_Users(Source, Panel.Port, Device_Num, Users, true));

                // Online takes its port from Device_Port, so the box holds the monitor port for
                // that click. It is then set back to the panel's port for the calls that follow.
                Demo.Type("Device_Port", Monitor_Port.ToString());
                Demo.Click("Online");
                Demo.Type("Device_Port", Panel.Port.ToString());
                Demo.Type("Monitor_Device_IP", Source);
                // Waits up to 50 rounds of 100 ms for Get_Connections to list the loopback
                // address; the message area must then hold exactly that address.
                for (int i = 0; i < 50 && !Demo.Click("Get_Connections").Contains(Source); i++)
                    Demo.Pump(100);
                Assert.Equal(Source, Demo.Text("Msg_List").Trim());

                // Records which thread changes Edit_Log_Count. A match with the test's own thread
                // shows the monitoring rows reach the controls on the thread that owns the form.
                int Row_Thread = 0;
                Demo.Find<System.Windows.Forms.TextBox>("Edit_Log_Count").TextChanged += delegate { Row_Thread = Thread.CurrentThread.ManagedThreadId; };
                Panel.Panel.Swipe(1, 0x8C30AB0AUL, 0);
                // The second swipe waits until the panel has printed the form's reply to the
                // first, so the two rows arrive in order.
                for (int i = 0; i < 50 && !Panel.Printed.Contains("message"); i++)
                    Demo.Pump(100);
                Panel.Panel.Swipe(2, 5, 0);
                for (int i = 0; i < 50 && Demo.Rows("Log_List").Length < 2; i++)
                    Demo.Pump(100);
                string[] Rows = Demo.Rows("Log_List");
                Assert.Equal(2, Rows.Length);
                // The third column is the panel id 0xB8C745DE read as a signed 32-bit number:
                // 3100067294 less 4294967296 gives -1194900002. Cards appear in this list as
                // 16-digit hex.
                Assert.StartsWith("0;127.0.0.1;-1194900002;1;1;0x000000008C30AB0A;", Rows[0]);
                Assert.EndsWith(";AccessSuccessful", Rows[0]);
                Assert.StartsWith("1;127.0.0.1;-1194900002;1;2;0x0000000000000005;", Rows[1]);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, Row_Thread);

                // Open_Relay makes the panel print a relay 1 opening; the pump gives that line
                // time to arrive before Printed is read.
                Demo.Click("Open_Relay");
                Demo.Pump(300);
                string[] Printed = Panel.Printed.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The accepted card gets the form's reply: its message, relays 1 and 5 for 250 ms,
                // and the CardOk sound. No reply line follows the swipe of card 5; the last line
                // comes from Open_Relay.
                Assert.Equal(new[]
                {
                    "swipe reader 1 card 2351999754 event 0",
                    "message \"İşlem Başarılı Geçiş Yapabilirsiniz\" for 5 s, clear screen, icon Ok, relays 1,5 for 250 ms, led 5000 ms, reader 1, sound CardOk",
                    "swipe reader 2 card 5 event 1",
                    "relay 1 open 100 ms, led 1000 ms"
                }, Printed);
                Demo.Click("Stop");

                // The calls the demo does not make, on a monitor of its own, started again after a stop.
                Monitoring Monitor = new Monitoring();
                // Starting with no callback and then stopping checks that a stopped monitor can
                // listen on the same port again.
                Assert.True(Monitor.Start(Monitor_Port, 0, null, IntPtr.Zero));
                Monitor.Stop();
                MonitorLog Heard = null;
                // The callback keeps the log it hears. The loops below wait up to about 5 s each,
                // first for the panel to connect and then for the swipe on reader 3 to arrive.
                Assert.True(Monitor.Start(Monitor_Port, 0, Log => Heard = Log, IntPtr.Zero));
                try
                {
                    for (int i = 0; i < 50 && !Monitor.Connected(Source); i++)
                        Thread.Sleep(100);
                    Panel.Panel.Swipe(3, 7, 0);
                    for (int i = 0; i < 50 && Heard == null; i++)
                        Thread.Sleep(100);
                    Assert.Equal(3, Heard.Reader);
                    Assert.True(Monitor.CloseRelay(Source, Device_Num, 2));
                    Assert.True(Monitor.Sound(Source, Device_Num, 3, SoundType.CardError));
                    Assert.False(Monitor.Sound("127.0.0.2", Device_Num, 3, SoundType.CardError));
                    // Gives the panel time to print both commands before Stop ends the session.
                    // The final check expects them as the last two printed lines, relay first.
                    Thread.Sleep(300);
                }
                finally
                {
                    Monitor.Stop();
                }
                Assert.EndsWith("relay 2 close" + Environment.NewLine + "sound CardError on reader 3" + Environment.NewLine, Panel.Printed);
            }
        }

        /// <summary>
        /// Broadcasting on each fixture's port must find exactly that panel, with its address,
        /// port, id, number and type in one row and a count of 1. A Broadcast on a port where
        /// nothing answers returns false and lists no devices.
        /// </summary>
        [Fact]
        public void discovery_finds_each_panel_on_its_port()
        {
            using (PanelFixture First = new PanelFixture())
            using (PanelFixture Second = new PanelFixture(2, null))
            using (DemoForm Demo = new DemoForm(Source, First.Port))
            {
                foreach (PanelFixture Panel in new[] { First, Second })
                {
                    int Number = Panel == First ? Device_Num : 2;
                    Demo.Type("Device_Port", Panel.Port.ToString());
                    Demo.Click("Btn_Broadcast");
                    Assert.Equal(new[] { "1;127.0.0.1;" + Panel.Port + ";0xB8C745DE;" + Number + ";PanelDevice" }, Demo.Rows("Device_List"));
                    Assert.Equal("Device Count: 1", Demo.Text("Label_Device_Count"));
                }
                BroadcastManagement.Broadcast Nobody = new BroadcastManagement.Broadcast();
                Assert.False(Nobody.Start(Source, PanelFixture.Free_Port(), BroadcastManagement.BroadcastOperationType.biBroadcast));
                Assert.Equal(0, Nobody.Devices.Count());
            }
        }

        /// <summary>
        /// Converts facility 12 and card 34567 into the MIFARE box, clears both inputs, and
        /// converts back. The value 0F0E1902 must give the same facility and card number, which
        /// shows the two conversions undo each other; no panel is involved.
        /// </summary>
        [Fact]
        public void the_HID_tab_converts_a_card_to_MIFARE_and_back()
        {
            using (DemoForm Demo = new DemoForm())
            {
                Demo.Type("textBox_Fac", "12");
                Demo.Type("textBox_HID_Card_Num", "34567");
                Demo.Click("Btn_ConvertTo32bitFormat");

                Demo.Type("textBox_Fac", "");
                Demo.Type("textBox_HID_Card_Num", "");
                Demo.Click("Btn_ConvertToHID26bit");
                Assert.Equal("0F0E1902", Demo.Text("textBox_MIFARE_Card_Num"));
                Assert.Equal("12", Demo.Text("textBox_Fac"));
                Assert.Equal("34567", Demo.Text("textBox_HID_Card_Num"));
            }
        }

        /// <summary>
        /// The first part checks that the form recovers after Stop_Process and Disconnect: the name
        /// written just before still reads back, and the factory reset then restores "PanelDevice".
        /// The second part stops a call that can never get an answer.
        /// </summary>
        [Fact]
        public void a_call_in_flight_is_stopped_and_the_session_reset()
        {
            using (PanelFixture Panel = new PanelFixture())
            using (DemoForm Demo = new DemoForm(Source, Panel.Port))
            {
                Demo.Click("Write_Device_Name");
                Assert.Contains("Devam eden tüm işlemler durduruldu.", Demo.Click("Stop_Process"));
                Assert.Contains("Bağlantı kapatıldı.", Demo.Click("Disconnect"));
                Assert.Contains("Cihaz Adı \"Bir Panel Adı\"", Demo.Click("Read_Device_Name"));
                Assert.Contains("Cihaz fabrika ayarlarına döndürüldü.", Demo.Click("Manufacture_Settings"));
                Assert.Contains("Cihaz Adı \"PanelDevice\"", Demo.Click("Read_Device_Name"));
                Assert.Contains("factory settings", Panel.Printed);
            }

            // The listener is started but never accepts or replies, so a call to it blocks until
            // its timeout. Port 0 lets the system pick a free port.
            TcpListener Silent = new TcpListener(IPAddress.Loopback, 0);
            Silent.Start();
            Devices Device = new Devices();
            try
            {
                int Port = ((IPEndPoint)Silent.LocalEndpoint).Port;
                uint Id = 0, Version = 0, Readers = 0;
                bool Answered = true;
                // SetTimeOut's second value becomes Const.CONNECTION_TIMEOUT, here 10000. The call
                // would therefore wait far longer than the 2000 the join below allows.
                Device.SetTimeOut(2000, 10000);
                Assert.Equal(10000, Const.CONNECTION_TIMEOUT);
                Thread Call = new Thread(() => Answered = Device.Read_Device_Id(Source, Port, Device_Num, ref Id, ref Version, ref Readers));
                Call.Start();
                // Polls up to 50 times 20 ms for the call to mark the Devices object busy, so that
                // Stop_Process is sent while the call is in flight.
                for (int i = 0; i < 50 && !Device.isBusy(Device.UniqueId); i++)
                    Thread.Sleep(20);
                Assert.True(Device.isBusy(Device.UniqueId));
                // Stop_Process must end the call within 2 s with a false result and clear the busy
                // state, well before the 10000 timeout would.
                Assert.True(Device.Stop_Process(Source, Port, 0));
                Assert.True(Call.Join(2000));
                Assert.False(Answered);
                Assert.False(Device.isBusy(Device.UniqueId));
            }
            finally
            {
                // Sets both timeouts to 5000 so later tests do not inherit the 10000 connection
                // timeout.
                Device.SetTimeOut(5000, 5000);
                Silent.Stop();
            }
        }

        /// <summary>
        /// Get_Pack_Version returns 0x20191002 unchanged and gives 0 for 0x20190FFF and 0x20201000.
        /// ToBytes splits on ';' and maps the dotless ı to 0xFD, its byte in Windows code page
        /// 1254, and A to 0x41.
        /// </summary>
        [Fact]
        public void library_helpers()
        {
            Assert.Equal(0x20191002u, Devices.Get_Pack_Version(0x20191002));
            Assert.Equal(0u, Devices.Get_Pack_Version(0x20190FFF));
            Assert.Equal(0u, Devices.Get_Pack_Version(0x20201000));
            Assert.Equal(new byte[] { 0xFD, 0x41 }, Global.ToBytes("ı;A", ';', true));
            Assert.Equal("\r\n", Global.Get_CRLF());
        }
    }
}
