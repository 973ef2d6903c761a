/*
 * Click handlers for a form that reads and writes access-control data on a device through Dvcs.
 * Every call passes the form's Source, Port and Device_Num and returns a bool that picks between a
 * result and an error. Read handlers mostly get a count first, then fetch each index from 0 to
 * Count-1 into one reused object. They print each object as a fixed-width text row with
 * Show_Message, or add it as a row in Users_List or Log_List. Write handlers build sample
 * collections in code and send them in one call each. Set_Cursor wraps the longer list reads and
 * writes in try/finally.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using ZenroVia;
using static ZenroVia.AccessLib;
using static ZenroVia.UserLib;
using static ZenroVia.LogLib;
using static ZenroVia.RelayLib;

namespace Panel_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the number of time codes, then prints one table row per index. If the count read
        /// fails, the handler clears the message area and prints nothing else.
        /// </summary>
        private void Read_Time_Code_Click(object sender, EventArgs e)
        {
            uint Count = 0;
            TimeCode Time_Code;
            String TimeCode_S;

            Clear_Message();

            if (Dvcs.Read_Time_Code_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message("  - Zaman Kodu Sayısı....: " + Count.ToString());
                // The header names five hour columns, but each row gets one cell per
                // Hour_Zone_Count() entry, so header and rows line up only when that count is
                // five.
                Show_Message("            -------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                Show_Message("            | Index | Saat-1                                                                  | Saat-2                                                                  | Saat-3                                                                  | Saat-4                                                                  | Saat-5                                                                  |");
                Show_Message("            -------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");

                // One TimeCode instance is created once and filled by Read_Time_Code on each pass
                // of the loop.
                Time_Code = new TimeCode();
                for (uint i = 0; i < Count; i++)
                {
                    // An index whose read fails is skipped with no row and no message, so the
                    // Index column can have gaps.
                    if (Dvcs.Read_Time_Code(Source, Port, Device_Num, i, Time_Code))
                    {
                        TimeCode_S = "";

                        // A zone that passes IsCorrect() becomes a cell with its start and end as
                        // hour:minute, each part sent to Saga_Yasla with width 2 and fill '0',
                        // then its access limit and its relay list from Relays_ToString, such as
                        // "1, 3". A zone that fails IsCorrect() gets a fixed dash cell, so it
                        // still takes a column.
                        for (byte j = 0; j < Time_Code.Hour_Zone_Count(); j++)
                            if (Time_Code[j].IsCorrect())
                                TimeCode_S = TimeCode_S + " | " + Global.Saga_Yasla(Time_Code[j].Hour1.ToString(), 2, '0') + ":" + Global.Saga_Yasla(Time_Code[j].Min1.ToString(), 2, '0') + "~" +
                                                          Global.Saga_Yasla(Time_Code[j].Hour2.ToString(), 2, '0') + ":" + Global.Saga_Yasla(Time_Code[j].Min2.ToString(), 2, '0') + " - Geçiş Hakkı: " +
                                                          Global.Saga_Yasla(Time_Code[j].AccessLimit.ToString(), 3, ' ') + " - Trigger Relays: " + Global.Sola_Yasla(Relays_ToString(Time_Code[j].Relays), 22, ' ');
                            else
                                TimeCode_S = TimeCode_S + " |                                   -                                    ";

                        // The index goes into the first cell through Saga_Yasla with width 6, then
                        // come the zone cells, then a closing " |".
                        Show_Message("            |" + Global.Saga_Yasla(i.ToString(), 6, ' ') + TimeCode_S + " |");
                    }
                }
                
                // The closing separator is printed once after the loop, even if every index read
                // failed.
                Show_Message("            -------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                Show_Message("");
            }

        }


        /// <summary>
        /// Reports only the holiday count, prefixed with Socket_Info(), or an error line if the
        /// count cannot be read.
        /// </summary>
        private void Read_Holidays_Count_Click(object sender, EventArgs e)
        {
            UInt32 Count = 0;

            Clear_Message();

            if (Dvcs.Read_Holidays_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message(Socket_Info() + " = Tatil günleri sayısı \"" + Count.ToString() + "\"");
            }
            else
            {
                Show_Message(Socket_Info() + " Hata: Tatil günleri sayısı okunamadı!");
            }
        }


        /// <summary>
        /// Lists each holiday entry: reads the count, then reads each index into one reused Holiday
        /// object and prints its dates as month/day pairs.
        /// </summary>
        private void Read_Holiday_Click(object sender, EventArgs e)
        {
            uint Count=0;

            Clear_Message();

            if(Dvcs.Read_Holidays_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message("Tatil Günleri Sayısı....: "+ Count.ToString());
                // The table is 150 characters wide. Separators are 150 dashes, and each row is
                // passed to Sola_Yasla with width 149 before its closing "|" is added, which is
                // why header and rows use 149.
                Show_Message(Global.Sola_Yasla("", 150, '-'));
                Show_Message(Global.Sola_Yasla("| Index | Tatil Günleri (Ay/Gün)", 149, ' ') + "|");
                Show_Message(Global.Sola_Yasla("", 150, '-'));
                
                string Holidays_String;
                Holiday Holiday=new Holiday();
                // An index whose read fails produces no row.
                for(uint i=0; i<Count; i++)
                {
                    if(Dvcs.Read_Holiday(Source, Port, Device_Num, i, Holiday))
                    {
                        Holidays_String = "|" + Global.Saga_Yasla(i.ToString(), 6, ' ') + " | ";
                        // Each date is printed month first, then day, each sent to Saga_Yasla with
                        // width 2 and fill '0'. For example, month 4 day 23 is built from "4" and
                        // "23" joined by "/".
                        for(int j=0; j<Holiday.Count(); j++)
                        {
                            // The ", " separator goes before every date but the first, so nothing
                            // needs trimming afterwards.
                            if(j>0)
                                Holidays_String += ", ";
                            Holidays_String += Global.Saga_Yasla(Holiday[j].Month.ToString(), 2, '0') + "/" + Global.Saga_Yasla(Holiday[j].Day.ToString(), 2, '0');
                        }
                        Show_Message(Global.Sola_Yasla(Holidays_String, 149, ' ') + "|");
                    }
                }

                Show_Message(Global.Sola_Yasla("", 150, '-'));
             }
         }


        /// <summary>
        /// Reports only the door zone count, or an error line if it cannot be read.
        /// </summary>
        private void Read_Door_Zone_Count_Click(object sender, EventArgs e)
        {
            UInt32 Count = 0;

            Clear_Message();

            if (Dvcs.Read_Door_Zone_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message(Socket_Info() + " = Kapı bölgesi sayısı \"" + Count.ToString() + "\"");
            }
            else
            {
                Show_Message(Socket_Info() + " Hata: Kapı bölgesi sayısı okunamadı!");
            }
         }

        /// <summary>
        /// Prints each door zone as its own small table of doors, using the names of the device's
        /// readers for the name column.
        /// </summary>
        private void Read_Door_Zone_Click(object sender, EventArgs e)
        {
            UInt32 Count = 0;
            UInt32 Device_Id =0 ;
            UInt32 Device_Version=0 ;
            UInt32 Reader_Count=0 ;

            string S;

            Readers Readers = new Readers();

            Clear_Message();

            // welcome completion mesajlarından dönen reader name bilgilerini kullanabilmek için @ReadReaders bilgileri çekiliyor...
            if (Dvcs.Read_Device_Id(Source, Port, Device_Num, ref Device_Id, ref Device_Version, ref Reader_Count))
                if (!Dvcs.Read_Readers(Source, Port, Device_Num, Readers))
                {
                    // The handler stops here only when the device id was read but the readers were
                    // not. If Read_Device_Id itself fails, the nested check is skipped and the
                    // code goes on with the Readers object as constructed.
                    Show_Message("Cihaz bilgileri okunamadı!");
                    return;
                }

            // Door zones are read after the readers because the name column below looks up Readers
            // by position.
            if (Dvcs.Read_Door_Zone_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message("  - Kapı Bölgesi Sayısı....: " + Count.ToString());
                Show_Message("");
                
                // One DoorZone instance is reused for every index.
                DoorZone DoorZone = new DoorZone();
                for (uint i = 0; i < Count; i++)
                {
                    if (Dvcs.Read_Door_Zone(Source, Port, Device_Num, i, DoorZone))
                    {
                        Show_Message("            Kapı Bölgesi Indeksi: " + i.ToString());
                        Show_Message("            ---------------------------------------------------------------------------------------------------");
                        Show_Message("            | Kapı No | Kapı Adı                      | Kontör Kullanımı | Anti-Passback Kullanımı            |");
                        Show_Message("            ---------------------------------------------------------------------------------------------------");
                        
                        // A door slot gets a row only when its Door_Num is nonzero; slots holding
                        // 0 are left out. The name comes from Readers[j], the reader at the same
                        // position as the slot, not from Door_Num.
                        for (byte j = 0; j < DoorZone.Count(); j++)
                        {
                            S="";
                            if (DoorZone[j].Door_Num != 0)
                            {
                                // Credit_Usage true gives the "Var" cell and false gives "Yok".
                                S = "            |    " + DoorZone[j].Door_Num.ToString() + "    | " +
                                    Global.Sola_Yasla(Readers[j].Name.Trim(), 30, ' ') +
                                    ((DoorZone[j].Credit_Usage) ? "|        Var       | " : "|        Yok       | ");

                                // Each of the four AntiPassbackUsage cases adds a cell padded to
                                // 35. TimeLimited also shows Time_Limitation, so 15 gives "Zaman
                                // Kısıtlaması(15 dakika)". A value outside these cases adds no
                                // cell, but the row still ends with "|".
                                switch (DoorZone[j].Anti_Passback)
                                {
                                    case AntiPassbackUsage.NotAntiPassbackUsage:
                                        S = S + Global.Sola_Yasla("Yok", 35, ' ');
                                        break;
                                    case AntiPassbackUsage.InDoor:
                                        S = S + Global.Sola_Yasla("Giriş Kapısı", 35, ' ');
                                        break;
                                    case AntiPassbackUsage.OutDoor:
                                        S = S + Global.Sola_Yasla("Çıkış Kapısı", 35, ' ');
                                        break;
                                    case AntiPassbackUsage.TimeLimited:
                                        S = S + Global.Sola_Yasla("Zaman Kısıtlaması(" + DoorZone[j].Time_Limitation.ToString() + " dakika)", 35, ' ');
                                        break;
                                }
                                Show_Message(S + "|");
                            }
                        }
                        Show_Message("            ---------------------------------------------------------------------------------------------------");
                        Show_Message("");
                    }
                    else
                    {
                        // A zone that fails to read gets a one-line notice instead of a table, and
                        // the loop goes on with the next index.
                        Show_Message("            " + i.ToString() + "`nolu kapı bölgesi okunamadı!");
                    }
                }
            }
        }

        /// <summary>
        /// Reports only the time zone count, or an error line if it cannot be read.
        /// </summary>
        private void Read_Time_Zone_Count_Click(object sender, EventArgs e)
        {
            uint Count = 0;

            Clear_Message();

            if (Dvcs.Read_Time_Zone_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message(Socket_Info() + " = Zaman bölgesi sayısı \"" + Count.ToString() + "\"");
            }
            else
            {
                Show_Message(Socket_Info() + " Hata: Zaman bölgesi sayısı okunamadı!");
            }
         }

        // Timecode veya Doorzone Id bilgisi gönderilmemiş ise -1 gönderilir.
        private String Check_Time_Code_Id(int Id)
        {
            // Only -1 becomes "-"; any other value, including other negatives, is printed as a
            // number. For example 3 gives "3".
            return (Id != -1) ? Id.ToString() : "-";
        }

        /// <summary>
        /// Uses the same -1-to-dash rule as Check_Time_Code_Id, applied to door zone ids.
        /// </summary>
        private String Check_Door_Zone_Id(int Id)
        {
            return (Id != -1) ? Id.ToString() : "-";
        }

        /// <summary>
        /// Prints one row per time zone with eight cells, Monday through Sunday and then holidays.
        /// Each cell shows the time code id and door zone id assigned to that day.
        /// </summary>
        private void Read_Time_Zone_Click(object sender, EventArgs e)
        {
            UInt32 Count=0;
            String Time_Zone_Info="";

            Clear_Message();
            // The closing separator sits outside this block, so it prints even when the count
            // cannot be read.
            if (Dvcs.Read_Time_Zone_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message("Zaman Bölgesi Sayısı....: " + Count.ToString());
                Show_Message("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                Show_Message("| Index | Pazartesi                          | Salı                               | Çarşamba                           | Perşembe                           | Cuma                               | Cumartesi                          | Pazar                              | Tatil Günü                         |");
                Show_Message("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                
                // Written fully qualified because the using System directive also brings
                // System.TimeZone into scope, and a bare TimeZone would be ambiguous.
                ZenroVia.AccessLib.TimeZone TimeZone=new ZenroVia.AccessLib.TimeZone();
                for(uint i=0; i<Count; i++)
                {
                    // A failed index read is skipped without a row.
                    if(Dvcs.Read_Time_Zone(Source, Port, Device_Num, i, TimeZone))
                    {
                        // Each day cell is padded to 34 characters to fit the header's day
                        // columns. A Monday with time code 2 and door zone -1 gives "Time Code: 2,
                        // Door Zone: -".
                        Time_Zone_Info = "|" + Global.Saga_Yasla(i.ToString(), 6, ' ') + " | " + 
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Monday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Monday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Tuesday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Tuesday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Wednesday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Wednesday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Thursday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Thursday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Friday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Friday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Saturday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Saturday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Time Code: " + Check_Time_Code_Id(TimeZone.Sunday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Sunday_DoorZone), 34, ' ') + " | " +
                            Global.Sola_Yasla("Holidays : " + Check_Time_Code_Id(TimeZone.Holiday_TimeCode) + ", Door Zone: " + Check_Door_Zone_Id(TimeZone.Holiday_DoorZone), 34, ' ') + " |";
                        Show_Message(Time_Zone_Info);
                    }
                }
            }
            Show_Message("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
        }

        /// <summary>
        /// Reports only the access group count, or an error line if it cannot be read.
        /// </summary>
        private void Read_Access_Group_Count_Click(object sender, EventArgs e)
        {
            UInt32 Count = 0;

            Clear_Message();

            if (Dvcs.Read_Access_Group_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message(Socket_Info() + " = Geçiş grubu sayısı \"" + Count.ToString() + "\"");
            }
            else
            {
                Show_Message(Socket_Info() + " Hata: Geçiş grubu sayısı okunamadı!");
            }
         }

        /// <summary>
        /// Turns -1, the marker for an empty slot in an access group's Time_Zones, into "-"; any
        /// other value is printed as a number.
        /// </summary>
        private String Check_Time_Zone_Id(int Id)
        {
            return (Id != -1) ? Id.ToString() : "-";
        }

        /// <summary>
        /// Prints each access group's code, its access method and all of its time zone slots as one
        /// table row.
        /// </summary>
        private void Read_Access_Group_Click(object sender, EventArgs e)
        {
            uint Count=0;
            String Access_Group_Info="";

            Clear_Message();

            if (Dvcs.Read_Access_Group_Count(Source, Port, Device_Num, ref Count))
            {
                Show_Message("Geçiş Grubu Sayısı....: " + Count.ToString());
                Show_Message("------------------------------------------------------------------------------------------------------------------------------------------------------");
                Show_Message("| Index | Group Code | Access Method | Time Zone-0 | Time Zone-1 | Time Zone-2 | Time Zone-3 | Time Zone-4 | Time Zone-5 | Time Zone-6 | Time Zone-7 |");
                Show_Message("------------------------------------------------------------------------------------------------------------------------------------------------------");
                
                AccessGroup AccessGroup = new AccessGroup();
                for (uint i = 0; i < Count; i++)
                {
                    // The separator after each group is outside this if, so a failed read still
                    // prints a separator line with no row above it.
                    if (Dvcs.Read_Access_Group(Source, Port, Device_Num, i, AccessGroup))
                    {
                        // The index goes through Saga_Yasla with width 5, and GroupCode and
                        // Access_Method go through Sola_Yasla with widths 10 and 13, to match the
                        // header cells.
                        Access_Group_Info = "| " + Global.Saga_Yasla(i.ToString(), 5, ' ') + " | " + 
                            Global.Sola_Yasla(AccessGroup.GroupCode.ToString(), 10, ' ') + " | " + 
                            Global.Sola_Yasla(AccessGroup.Access_Method.ToString(), 13, ' ');

                        // Zaman bölgelerini gösteren dizide boşluk tespit etmek için negative bir sayı kullanılmalıdır.
                        for (int j = 0; j < AccessGroup.Time_Zones.Count(); j++)
                            Access_Group_Info = Access_Group_Info + " | " + Global.Saga_Yasla(Check_Time_Zone_Id(AccessGroup.Time_Zones[j]), 11, ' ');

                        // The number of time zone cells follows Time_Zones.Count(), while the
                        // header names eight columns.
                        Show_Message(Access_Group_Info + " |");
                    }
                    Show_Message("------------------------------------------------------------------------------------------------------------------------------------------------------");
                }
            }
        }

        /// <summary>
        /// Erases all users on the device at once, with no confirmation step, and reports the
        /// result in a message box.
        /// </summary>
        private void Erase_All_Users_Click(object sender, EventArgs e)
        {
            if (Dvcs.Erase_All_Users(Source, Port, Device_Num))
            {
                MessageBox.Show("Cihaz da ki tüm kullanıcılar silindi.");
            }
            else
            {
                MessageBox.Show(" Hata: Kullanıcılar silinemedi!");
            }
        }


        /// <summary>
        /// The count is a UInt64 filled through ref and shown in Edit_Users_Count. The message area
        /// is not cleared here.
        /// </summary>
        private void Read_User_Count_Click(object sender, EventArgs e)
        {
            UInt64 Count =0;

            if (Dvcs.Read_User_Count(Source, Port, Device_Num, ref Count))
            {
                Edit_Users_Count.Text = Count.ToString();
            }
            else
            {
                MessageBox.Show(Socket_Info() + " Hata: Kullanıcı sayısı okunamadı!");
            }
        }


        /// <summary>
        /// Reads two users by fixed ids into one reused User object and adds a list row for each
        /// read that succeeds.
        /// </summary>
        private void Read_User_Click(object sender, EventArgs e)
        {
            string Secondary_Group_Info;
            string Relay_Info;
            ListViewItem ListViewItem_;

            // The busy cursor is set before the try so the finally block always restores it, even
            // if a device call throws.
            Set_Cursor(true);
            try
            {
                User User = new User();

                // The list is cleared first, so if neither read succeeds the list stays empty and
                // Edit_Users_Count keeps its earlier text.
                Users_List.Items.Clear();
                if (Dvcs.Read_User(Source, Port, Device_Num, 2622205450, User))
                {
                    ListViewItem_ = Users_List.Items.Add("");

                    Edit_Users_Count.Text = "1";
                    ListViewItem_.SubItems.Add(User.Card_Info.ToString());
                    ListViewItem_.SubItems.Add(User.User_Name);
                    ListViewItem_.SubItems.Add(User.Registration_Number.ToString());
                    ListViewItem_.SubItems.Add(User.Password.ToString());
                    ListViewItem_.SubItems.Add(User.Access_Info.ToString());
                    ListViewItem_.SubItems.Add(User.AntiPassbackStatusToString());
                    // A Credit of -1 is shown as "No Credit Usage"; any other value is shown as
                    // its number.
                    ListViewItem_.SubItems.Add((User.Credit == -1) ? "No Credit Usage" : User.Credit.ToString());
                    // The group cell is filled only for Access_Group 0 or above; a negative value
                    // leaves it empty.
                    Secondary_Group_Info = (User.Access_Group > -1) ? "Access Group Id= " + User.Access_Group.ToString() : "";
                    ListViewItem_.SubItems.Add(Secondary_Group_Info);
                    Relay_Info = "";
                    // Relays are indexed from 1 to Count inclusive. With relays 1 and 3 set, the
                    // loop builds ", Relay1, Relay3", and Substring(2) trims it to "Relay1,
                    // Relay3".
                    for (int i = 1; i <= User.Relays.Count(); i++)
                        Relay_Info += (User.Relays[i]) ? ", Relay" + i.ToString() : "";
                    if (Relay_Info.Length > 0)
                        Relay_Info = Relay_Info.Substring(2);
                    ListViewItem_.SubItems.Add(Relay_Info);
                }
                // The second read refills the same User object. Its row puts "-" in the
                // anti-passback column instead of calling AntiPassbackStatusToString().
                if (Dvcs.Read_User(Source, Port, Device_Num, 2351999754, User))
                {
                    ListViewItem_ = Users_List.Items.Add("");

                    Edit_Users_Count.Text = "1";
                    ListViewItem_.SubItems.Add(User.Card_Info.ToString());
                    ListViewItem_.SubItems.Add(User.User_Name);
                    ListViewItem_.SubItems.Add(User.Registration_Number.ToString());
                    ListViewItem_.SubItems.Add(User.Password.ToString());
                    ListViewItem_.SubItems.Add(User.Access_Info.ToString());
                    ListViewItem_.SubItems.Add("-");
                    ListViewItem_.SubItems.Add((User.Credit == -1) ? "No Credit Usage" : User.Credit.ToString());
                    Secondary_Group_Info = (User.Access_Group > -1) ? "Access Group Id= " + User.Access_Group.ToString() : "";
                    ListViewItem_.SubItems.Add(Secondary_Group_Info);
                    Relay_Info = "";
                    for (int i = 1; i <= User.Relays.Count(); i++)
                        Relay_Info += (User.Relays[i]) ? ", Relay" + i.ToString() : "";
                    if (Relay_Info.Length > 0)
                        Relay_Info = Relay_Info.Substring(2);
                    ListViewItem_.SubItems.Add(Relay_Info);
                }
            }
            finally
            {
                Set_Cursor(false);
            }
        }
        /// <summary>
        /// Callers pair Set_Cursor(true) with Set_Cursor(false) in a finally block. AppStarting is
        /// the arrow-with-hourglass cursor, so the form still looks responsive.
        /// </summary>
        private void Set_Cursor(bool Set_To_Busy)
        {
            if (Set_To_Busy)
                Cursor = Cursors.AppStarting;
            else
                Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a comma list of set relay numbers from 1 to Count inclusive. With relays 2 and 5
        /// set it builds ", 2, 5" and returns "2, 5"; with none set it returns an empty string.
        /// </summary>
        private String Relays_ToString(UserRelays Relays)
        {
            string S="";
            for(int i=1; i<=Relays.Count(); i++)
                if(Relays[i])
                    S+=", "+i.ToString();
            if (S.Length>0)
                S=S.Substring(2);
            return S.Trim();
        }

        /// <summary>
        /// Reads every user in one call and adds one list row each, in the same column order as
        /// Read_User plus a PGM_Info column. It also prints a per-reader dump for the first user
        /// only.
        /// </summary>
        private void Read_Users_Click(object sender, EventArgs e)
        {
            string Secondary_Group_Info;
            ListViewItem ListViewItem;

            Set_Cursor(true);
            try
            {
                Users Users = new Users();

                Clear_Message();
                Users_List.Items.Clear();
                if (Dvcs.Read_Users(Source, Port, Device_Num, Users))
                {
                    // The count is written before the empty check, so a device with no users shows
                    // "0" as well as the message box.
                    Edit_Users_Count.Text = Users.Count().ToString();
                    if (Users.Count() > 0)
                    {
                        for (int i = 0; i < Users.Count(); i++)
                        {
                            // The row's first column holds the position in the returned
                            // collection, not any id from the device.
                            ListViewItem = Users_List.Items.Add(i.ToString());

                            ListViewItem.SubItems.Add(Users[i].Card_Info.ToString());
                            ListViewItem.SubItems.Add(Users[i].User_Name);
                            ListViewItem.SubItems.Add(Users[i].Registration_Number.ToString());
                            ListViewItem.SubItems.Add(Users[i].Password.ToString());
                            ListViewItem.SubItems.Add(Users[i].Access_Info.ToString());
                            ListViewItem.SubItems.Add(Users[i].AntiPassbackStatusToString());
                            ListViewItem.SubItems.Add((Users[i].Credit == -1)
                                ? "No Credit Usage" : Users[i].Credit.ToString());

                            Secondary_Group_Info = (Users[i].Access_Group > -1) ? "Access Group Id= " + Users[i].Access_Group.ToString() : "";
                            ListViewItem.SubItems.Add(Secondary_Group_Info);
                            ListViewItem.SubItems.Add(Relays_ToString(Users[i].Relays));
                            ListViewItem.SubItems.Add(Users[i].PGM_Info.ToString());

                            // Only the first user's per-reader settings go to the message area,
                            // which keeps the output short on large user lists.
                            if (i == 0)
                            {
                                Show_Message("");
                                // Readers are numbered from 1 in the output (j + 1), while the
                                // index into Readers starts at 0.
                                for (int j = 0; j < Users[i].Readers.Count(); j++)
                                {
                                    Show_Message("");
                                    Show_Message("---------------------------");
                                    Show_Message("Reader" + (j + 1).ToString());
                                    Show_Message("---------------------------");

                                    // The daily access pair is printed as limit, then count.
                                    Show_Message("Daily_Access_Number     : " + Users[i].Readers[j].Daily_Access_Number.AccessLimit.ToString() + ", " + Users[i].Readers[j].Daily_Access_Number.AccessCount.ToString());
                                    Show_Message("Access_Group            : " + Users[i].Readers[j].Access_Group.ToString());
                                    Show_Message("Access_Days             : " + Users[i].Readers[j].Access_Days.ToString());
                                    Show_Message("Time_Limit              : " + Users[i].Readers[j].Time_Limit.ToString());
                                    Show_Message("Last_Access_Time        : " + Users[i].Readers[j].Last_Access_Time.ToString());
                                    // Lifetime prints its begin and end times, then its access
                                    // limit and count.
                                    Show_Message("Lifetime                : BeginTime= " + Users[i].Readers[j].Lifetime.BeginTime.ToString() + ",  EndTime= " + Users[i].Readers[j].Lifetime.EndTime.ToString() + ",  Geçiş Hakkı= " + Users[i].Readers[j].Lifetime.AccessLimit.ToString() + ", Geçiş Sayısı= " + Users[i].Readers[j].Lifetime.AccessCount.ToString());
                                    Show_Message("Relays                  : " + Relays_ToString(Users[i].Readers[j].Relays));
                                    Show_Message("Time_Zones              : " + Users[i].Readers[j].Time_Zones.ToString());

                                    Show_Message("Status");
                                    Show_Message("   -> Reader_Direction        : " + Users[i].Readers[j].Status.Reader_Direction.ToString());
                                    Show_Message("   -> AntiPassbackStatus      : " + Users[i].Readers[j].Status.Anti_Passback_Status.ToString());
                                    Show_Message("   -> Disable                 : " + Users[i].Readers[j].Status.Disable.ToString());
                                    Show_Message("   -> Admin                   : " + Users[i].Readers[j].Status.Admin.ToString());
                                    Show_Message("   -> Credit                  : " + Users[i].Readers[j].Status.Credit.ToString());
                                    Show_Message("   -> ParentGroup_Inside      : " + Users[i].Readers[j].Status.ParentGroup_Inside.ToString());
                                    Show_Message("   -> Two_Man_Rule_Use_Type   : " + Users[i].Readers[j].Status.Two_Man_Rule_Use_Type.ToString());
                                }
                            }
                        }
                    }
                    else
                        MessageBox.Show("Cihaz`da kullanıcı bulunamadı!");
                }
                else
                    MessageBox.Show("Kullanıcılar okunamadı!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Builds 1000 sample users with consecutive card values and sends them all in one
        /// Write_Users call.
        /// </summary>
        private void Write_Users_Click(object sender, EventArgs e)
        {
            Set_Cursor(true);
            try
            {
                Users Users = new Users();
                User User;

                for (int i = 0; i < 1000; i++)
                {
                    // Each user gets the base value plus i, so the card values are consecutive and
                    // unique within this batch.
                    User = Users.Add(39645839253608192UL + Convert.ToUInt32(i));
                    // Registration_Number is the card value plus one. The unchecked cast keeps the
                    // conversion to long from throwing if the build uses checked arithmetic.
                    User.Registration_Number = unchecked((long)(User.Card_Info + 1));

                    User.Access_Info.Forbidden = false;
                    // Users.Count() is read after this pass's Add, so it includes the user just
                    // added.
                    User.Password = Convert.ToUInt32(12345 + Users.Count());
                    User.Credit = 0;

                    // AccessCapacity cycles through 1 to 5: i = 0 gives 1, i = 4 gives 5, and i =
                    // 7 gives 3.
                    User.PGM_Info.AccessCapacity = Convert.ToUInt32(i % 5 + 1);
                    // PGM_Info entries are filled with the card value plus 1, plus 2 and so on, up
                    // to UserCapacity() entries.
                    for (int j = 0; j < User.PGM_Info.UserCapacity(); j++)
                        User.PGM_Info[j] = User.Card_Info + Convert.ToUInt64(j + 1);

                    // -1 is the value the read handlers show as no group, since they print a group
                    // id only for 0 or above.
                    User.Access_Group = -1;
                }

                if (Dvcs.Write_Users(Source, Port, Device_Num, Users, true))
                    MessageBox.Show("Kullanıcılar cihaza başarı ile yazıldı.");
                else
                    MessageBox.Show("Kullanıcılar cihaza yazılamadı!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Marks three users, given by fixed ids, as forbidden and sends them in one
        /// Users_Forbidden call. No other user field is set here.
        /// </summary>
        private void Users_Forbidden_Click(object sender, EventArgs e)
        {
            Users Users = new Users();

            User User_;

            User_ = Users.Add(23093523357725882);
            User_.Access_Info.Forbidden = true;

            User_ = Users.Add(225231004907092);
            User_.Access_Info.Forbidden = true;

            User_ = Users.Add(2351999754);
            User_.Access_Info.Forbidden = true;


            if (Dvcs.Users_Forbidden(Source, Port, Device_Num, Users))
                MessageBox.Show("Kullanıcılar silindi!");
            else
                MessageBox.Show("Hata!");
        }

        /// <summary>
        /// Sends credit values for three users by fixed id: 100, NoCreditUsage and 50.
        /// </summary>
        private void Write_Credit_To_Users_Click(object sender, EventArgs e)
        {
            Users Users = new Users();

            User User_;

            User_ = Users.Add(23093523357725882);
            User_.Credit = 100;

            User_ = Users.Add(225231004907092);
            // NoCreditUsage is cast to int inside unchecked so that a value outside int's range
            // wraps instead of causing a compile or run-time error.
            User_.Credit = unchecked((int)User_.NoCreditUsage);

            User_ = Users.Add(1292337165631872);
            User_.Credit = 50;

            if (Dvcs.Write_Credit_To_Users(Source, Port, Device_Num, Users))
                MessageBox.Show("Kullanıcılara başarı ile kontör yüklendi.");
            else
                MessageBox.Show("Kullanıcılara kontör yüklenemedi!");
        }

        /// <summary>
        /// Sends new access states for three users by fixed id: the first is allowed and the other
        /// two are forbidden.
        /// </summary>
        private void Users_Update_Access_Status_Click(object sender, EventArgs e)
        {
            Users Users = new Users();

            User User_;

            User_ = Users.Add(225231004907092);
            User_.Access_Info.Forbidden = false;

            User_ = Users.Add(1556261642);
            User_.Access_Info.Forbidden = true;

            User_ = Users.Add(2351999754);
            User_.Access_Info.Forbidden = true;

            if (Dvcs.Users_Update_Access_Info(Source, Port, Device_Num, Users))
                MessageBox.Show("Kullanıcıların geçiş durumları güncellendi.");
            else
                MessageBox.Show("Hata!");
        }

        /// <summary>
        /// Erases all logs on the device at once, with no confirmation step, and reports the result
        /// in a message box.
        /// </summary>
        private void Erase_All_Logs_Click(object sender, EventArgs e)
        {
            if (Dvcs.Erase_All_Logs(Source, Port, Device_Num))
            {
                MessageBox.Show("Cihaz da ki tüm loglar silindi.");
            }
            else
            {
                MessageBox.Show(" Hata: Loglar silinemedi!");
            }
        }


        /// <summary>
        /// The log count is a UInt64 filled through ref and shown in Edit_Log_Count.
        /// </summary>
        private void Read_Log_Count_Click(object sender, EventArgs e)
        {
            UInt64 Count = 0;

            if (Dvcs.Read_Log_Count(Source, Port, Device_Num, ref Count))
            {
                Edit_Log_Count.Text = Count.ToString();
            }
            else
            {
                MessageBox.Show(Socket_Info() + " Hata: Olay sayısı okunamadı!");
            }
        }

        /// <summary>
        /// Adds one log as a new top row of Log_List and then refreshes Edit_Log_Count. There is no
        /// catch, so an exception still propagates after the finally block updates the count.
        /// </summary>
        private void Log_To_List(Log Log)
        {
            ListViewItem ListViewItem_;

            try
            {
                // The row is inserted at position 0, labeled with the item count before the
                // insert. With 3 rows already shown, the new top row reads "3".
                ListViewItem_ = Log_List.Items.Insert(0, Log_List.Items.Count.ToString());

                ListViewItem_.SubItems.Add(Log.Source);
                // The empty subitems hold the places of columns this method does not fill, so
                // later values stay under the right headers.
                ListViewItem_.SubItems.Add("");
                ListViewItem_.SubItems.Add(Log.Device_Num.ToString());
                ListViewItem_.SubItems.Add(Log.Reader.ToString());
                // A log with the empty card value from Dvcs.Empty_Card_Num() shows "-" instead of
                // a number.
                if (Log.Card_Info == Dvcs.Empty_Card_Num())
                    ListViewItem_.SubItems.Add("-");
                else
                    ListViewItem_.SubItems.Add(Log.Card_Info.ToString());
                ListViewItem_.SubItems.Add(Log.Registration_Number.ToString());
                ListViewItem_.SubItems.Add("");
                // Milliseconds are added after a colon without padding, so 7 ms shows as ":7" and
                // 250 ms as ":250".
                ListViewItem_.SubItems.Add(Log.Time.ToString()+":"+Log.Time.Millisecond.ToString());
                ListViewItem_.SubItems.Add(Log.EventToString());
            }
            finally
            {
                Edit_Log_Count.Text = Log_List.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Logs are added in collection order, but each goes to the top, so the last log in the
        /// collection ends up first in the list.
        /// </summary>
        private void Logs_To_List(Logs Logs)
        {
            for (int i = 0; i < Logs.Count(); i++)
            {
                Log_To_List(Logs[i]);
            }
        }

        /// <summary>
        /// Clears the list and reads logs in one call, passing the Check_Valid_Log checkbox state
        /// through. The busy cursor is restored in finally.
        /// </summary>
        private void Read_Logs_Click(object sender, EventArgs e)
        {
            Set_Cursor(true);
            try
            {
                Logs Logs = new Logs();

                Log_List.Items.Clear();
                if (Dvcs.Read_Logs(Source, Port, Device_Num, false, Logs, -1, Check_Valid_Log.Checked))
                {
                    Logs_To_List(Logs);
                }
                else
                    MessageBox.Show("Loglar okunamadı!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }

        /// <summary>
        /// Works like Read_Logs_Click but calls Read_Logs_Limited with 100 as its count argument.
        /// </summary>
        private void Read_Logs_Limited_Click(object sender, EventArgs e)
        {
            Set_Cursor(true);
            try
            {
                Logs Logs = new Logs();

                Log_List.Items.Clear();
                if (Dvcs.Read_Logs_Limited(Source, Port, Device_Num, 100, Logs, -1, Check_Valid_Log.Checked))
                {
                    Logs_To_List(Logs);
                }
                else
                    MessageBox.Show("Loglar okunamadı!");
            }
            finally
            {
                Set_Cursor(false);
            }
        }


        /// <summary>
        /// For each day from Monday to Sunday, reads that day's relay program into one reused
        /// Relays object and prints it as a table.
        /// </summary>
        private void Read_Relays_Click(object sender, EventArgs e)
        {
            Relays Relays = new Relays();

            Clear_Message();

            // The loop runs through every enum value numerically between Monday and Sunday
            // inclusive.
            for (RelayDays Relay_Days = RelayDays.Monday; Relay_Days <= RelayDays.Sunday; Relay_Days++)
            {
                // A day whose read fails is skipped with no message.
                if (Dvcs.Read_Relays(Source, Port, Device_Num, Relay_Days, Relays))
                {
                    Show_Message("Program Day: " + Relay_Days.ToString());
                    Show_Message("|--------------------------------------------|");
                    Show_Message("|    Hour1   |    Hour2   |      Relay       |");
                    Show_Message("|--------------------------------------------|");

                    for (int i = 0; i < Relays.Count(); i++)
                    {
                        Show_Message("|   " + Global.Saga_Yasla(Relays[i].Hour1.ToString(), 2, '0') + ":" + Global.Saga_Yasla(Relays[i].Min1.ToString(), 2, '0') + "    " +
                                    "|   " + Global.Saga_Yasla(Relays[i].Hour2.ToString(), 2, '0') + ":" + Global.Saga_Yasla(Relays[i].Min2.ToString(), 2, '0') + "    " +
                                    "|" + Global.Saga_Yasla(Relays[i].Relay.ToString(), 11, ' ') + "       |");
                    }

                    Show_Message("|--------------------------------------------|");
                    Show_Message("");
                }
            }
        }

        /// <summary>
        /// Builds a sample program of 100 one-minute relay slots and writes the same program to
        /// every day from Monday to Sunday.
        /// </summary>
        private void Write_Relays_Click(object sender, EventArgs e)
        {
            int Hour = 0;
            int Min = 0;
            int Relay_Count = 0;

            Relays Relays = new Relays();

            Clear_Message();

            RelayControl Relay_Control;
            for (int i = 0; i < 100; i++)
            {
                // Min is incremented before it is used, so the first slot starts at 00:01. The
                // 60th slot wraps to 01:00 and the 100th starts at 01:40.
                if (++Min > 59)
                {
                    Min = 0;
                    if (++Hour > 23)
                        Hour = 0;
                }
                // Relay alternates 1, 2, 1, 2, so odd-numbered slots use relay 1 and even-numbered
                // slots use relay 2.
                if (++Relay_Count > 2)
                    Relay_Count = 1;

                // The end is one minute later than the start; a start at minute 59 ends at minute 0
                // of the next hour.
                Relay_Control = Relays.Add();
                Relay_Control.Hour1 = Hour;
                Relay_Control.Min1 = Min;
                Relay_Control.Hour2 = (Min < 59) ? Hour : (Hour + 1) % 24;
                Relay_Control.Min2 = (Min + 1) % 60;
                Relay_Control.Relay = Relay_Count;

            }

            // Each day is written and reported on its own, so a failure on one day does not stop
            // the others.
            for (RelayDays Relay_Days = RelayDays.Monday; Relay_Days <= RelayDays.Sunday; Relay_Days++)
            {
                if (Dvcs.Write_Relays(Source, Port, Device_Num, Relay_Days, Relays))
                    Show_Message(Relay_Days.ToString() + " gününe ait programlar başarı ile yazıldı.");
                else
                    Show_Message(Relay_Days.ToString() + " gününe ait programlar cihaza yazılamadı!");
            }
        }

        /// <summary>
        /// Sets sample names and settings on Reader1, Reader2, Reader3 and Reader8. All other
        /// readers keep the values from new Readers(). Everything is sent in one Write_Readers
        /// call.
        /// </summary>
        private void Write_Readers_Click(object sender, EventArgs e)
        {
            Readers Readers = new Readers();

            Clear_Message();

            Readers.Reader1.Name = "Garaj Giriş Kapısı";
            Readers.Reader2.Name = "Garaj Çıkış Kapısı";
            Readers.Reader2.Relay_Duration.Relay = 10000;
            Readers.Reader2.Relay_Duration.Led_Ok = 5000;
            Readers.Reader2.Access_Forbidden = false;
            Readers.Reader2.WorkGroup.Parent_Group_Id = 123;
            Readers.Reader2.WorkGroup.Group_Id = 456;
            Readers.Reader2.Card_Read_Rate = 2000;
            Readers.Reader2.Repeated_Card_Duration = 5000;
            Readers.Reader2.GDM.Interlock = Reader.ReaderGDM.GDMInterlock.Interlock;
            Readers.Reader2.Password_Usage = Reader.ReaderPasswordUsageState.rpsPasswordOnly;
            // Reader2 has relays 2, 5 and 6 set.
            Readers.Reader2.Relays[2] = true;
            Readers.Reader2.Relays[5] = true;
            Readers.Reader2.Relays[6] = true;

            Readers.Reader3.Name = "Turnike-1";
            Readers.Reader3.Relay_Duration.Relay = 3000;
            Readers.Reader3.Relay_Duration.Led_Ok = 3000;
            // Reader3's SensorE is set to rssInCounter, while Reader8 keeps rssDefault.
            Readers.Reader3.Sensors.SensorE.TaskState = Reader.ReaderSensors.ReaderSensorTaskState.rssInCounter;
            Readers.Reader3.Access_Forbidden = false;
            Readers.Reader3.WorkGroup.Group_Id = 123;

            Readers.Reader8.Name = "Turnike-2";
            Readers.Reader8.Relay_Duration.Relay = 500;
            Readers.Reader8.Relay_Duration.Led_Ok = 1000;
            Readers.Reader8.Sensors.SensorE.TaskState = Reader.ReaderSensors.ReaderSensorTaskState.rssDefault;
            Readers.Reader8.Access_Forbidden = false;
            Readers.Reader8.WorkGroup.Group_Id = 123;

            if (Dvcs.Write_Readers(Source, Port, Device_Num, Readers))
                Show_Message("Okuyucular başarı ile cihaza yazıldı.");
            else
                Show_Message("Okuyucular cihaza yazılamadı!");
        }
    }
}
