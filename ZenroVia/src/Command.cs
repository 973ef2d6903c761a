/*
 * Assigns integer codes to named commands and result states in numbered blocks: 0–12, 20–29,
 * 40–99, 100–115, 130–139, 150–156 and 160–165. Only the first member of each block, and a few
 * others, carry an explicit value. Every other member takes the previous value plus one, so
 * inserting or reordering a member shifts every later code in its block. Values between the blocks
 * belong to no member.
 */
namespace ZenroVia
{
    public enum Command
    {
        /// <summary>
        /// Cmd_Tamam is 0 implicitly, which is also the value of default(Command).
        /// </summary>
        Cmd_Tamam,
        Cmd_Veri_Yok,
        Cmd_Hata,
        Cmd_Zaman_Asimi,
        Cmd_Bellek_Hatasi,
        Cmd_Paket_Hatasi,
        Cmd_Bozuk_Veri,
        Cmd_RTC_Hatasi,
        Cmd_Gecersiz,
        Cmd_Port_Acilamadi,
        Cmd_Network_Acilamadi,
        Cmd_Devam, //= 11
        Cmd_Change_Password, // = 12

        /// <summary>
        /// The explicit restart at 20 leaves 13 to 19 unused, and this block runs to
        /// Cmd_Relay_Trigger at 29.
        /// </summary>
        Cmd_Tum_Roleleri_Ac = 20,
        Cmd_Tum_Roleleri_Kapat, // = 21;
        Cmd_Ayrilmis0, // = 22;
        Cmd_Monitoring_Response, // = 23;
        Cmd_Alarm_Sinyal_Calistir, // = 24;
        Cmd_Alarm_Sinyal_Durdur, // = 25;
        Cmd_Role_Ac_Kapa, // = 26;
        Cmd_Sensorleri_Oku, // = 27;
        Cmd_Sound, // = 28;
        Cmd_Relay_Trigger, // = 29;

        /// <summary>
        /// Restarts at 40, leaving 30 to 39 unused, and this block counts up without gaps through
        /// 99.
        /// </summary>
        Cmd_Device_No_Yaz = 40,
        Cmd_Device_No_Oku, // = 41;
        Cmd_Calisma_Modu_Yaz, // = 42;
        Cmd_Calisma_Modu_Oku, // = 43;
        Cmd_Tanitim_Karti_Yaz, // = 44;
        Cmd_Tanitim_Karti_Oku, // = 45;
        Cmd_Silme_Karti_Yaz, // = 46;
        Cmd_Silme_Karti_Oku, // = 47;
        Cmd_Tarih_Yaz, // = 48;
        Cmd_Tarih_Oku, // = 49;
        Cmd_Saat_Yaz, // = 50;
        Cmd_Saat_Oku, // = 51;
        Cmd_System_Started_Signal_Enable_Yaz, // = 52;
        Cmd_System_Started_Signal_Enable_Oku, // = 53;
        Cmd_Lisan_Yaz, // = 54;
        Cmd_Lisan_Oku, // = 55;
        Cmd_Alarm_Relay_Duration_of_Readers_Yaz, // = 56;
        Cmd_Alarm_Relay_Duration_of_Readers_Oku, // = 57;
        Cmd_Baudrate_Yaz, // = 58;
        Cmd_Baudrate_Oku, // = 59;
        Cmd_Terminal_Adi_Oku, // = 60;
        Cmd_Terminal_Tipi_Oku, // = 61;
        Cmd_Terminal_Version_Oku, // = 62;
        Cmd_Terminal_Seri_No_Oku, // = 63;
        Cmd_Broadcast, // = 64;
        Cmd_Terminal_Bilgisi_Oku, // = 65;
        Cmd_Terminal_Adi_Yaz, // = 66;
        Cmd_Zil_Programi_Yaz, // = 67;
        Cmd_Zil_Programi_Oku, // = 68;
        Cmd_Terminal_Id_Yaz, // = 69;
        Cmd_Terminal_Id_Oku, // = 70;
        Cmd_Readerlari_Yaz, // = 71;
        Cmd_Fabrika_Ayarlari, // = 72;
        Cmd_Options_Yaz, // = 73;
        Cmd_Options_Oku, // = 74;
        Cmd_Kullanici_Kapasitesi, // = 75;
        Cmd_Log_Kapasitesi, // = 76;
        Cmd_Ayrilmis2, // = 77;
        Cmd_Ayrilmis3, // = 78;
        Cmd_Readerlari_Oku, // = 79;
        Cmd_Kart_Mask_Value_Yaz, // = 80;
        Cmd_Kart_Mask_Value_Oku, // = 81;
        Cmd_Lokal_Sensorleri_Oku, // = 82;
        Cmd_Lokal_Sensorleri_Yaz, // = 83;
        /// <summary>
        /// The trailing value comments stop here, but counting continues at 84, so
        /// Cmd_Mifare_Card_Info_Oku ends up at 99.
        /// </summary>
        Cmd_Yaz_Saati_Uygulamasi_Yaz,
        Cmd_Yaz_Saati_Uygulamasi_Oku,
        Cmd_Saat_Esitleme_Modu_Oku,
        Cmd_Saat_Esitleme_Modu_Yaz,

        Cmd_Group_Access_Zones_Oku,
        Cmd_Group_Access_Zones_Yaz,

        Cmd_Ethernet_Read_Card_Yaz,
        Cmd_Ethernet_Read_Card_Oku,

        Cmd_Log_Event_Options_Yaz,
        Cmd_Log_Event_Options_Oku,

        Cmd_Access_Control_Status_Yaz,
        Cmd_Access_Control_Status_Oku,

        Cmd_Network_Settings_Yaz,
        Cmd_Network_Settings_Oku,

        Cmd_Mifare_Card_Info_Yaz,
        Cmd_Mifare_Card_Info_Oku,

        /// <summary>
        /// The block above reaches exactly 99, so adding a member before this line would give it
        /// 100 and duplicate the value of Cmd_Zaman_Kodlari_Sayisi, which C# allows without any
        /// error.
        /// </summary>
        Cmd_Zaman_Kodlari_Sayisi = 100, //= 100;
        Cmd_Tatil_Gunleri_Sayisi, // = 101;
        Cmd_Kapi_Bolgeleri_Sayisi, // = 102;
        Cmd_Zaman_Bolgeleri_Sayisi, // = 103;
        Cmd_Access_Gruplari_Sayisi, // = 104;
        Cmd_Zaman_Kodu_Ekle, // = 105;
        Cmd_Zaman_Kodu_Yukle, // = 106;
        Cmd_Tatil_Gunu_Ekle, // = 107;
        Cmd_Tatil_Gunu_Yukle, // = 108;
        Cmd_Kapi_Bolgesi_Ekle, // = 109;
        Cmd_Kapi_Bolgesi_Yukle, // = 110;
        Cmd_Zaman_Bolgesi_Ekle, // = 111;
        Cmd_Zaman_Bolgesi_Yukle, // = 112;
        Cmd_Access_Grubu_Ekle, // = 113;
        Cmd_Access_Grubu_Yukle, // = 114;
        Cmd_Access_Gruplarini_Sil, // = 115;


        /// <summary>
        /// Restarts at 130, leaving 116 to 129 unused.
        /// </summary>
        Cmd_Kullanici_Sayisi = 130, //=130;
        Cmd_Kullanici_Ekle, // = 131;
        Cmd_Kullanici_Gecis_Durumunu_Degistir, // = 132;
        Cmd_Kullanicilari_Sil, // = 133;
        /// <summary>
        /// The explicit values on this member and on the later members of this block equal what
        /// counting would produce, so they only pin those codes in place.
        /// </summary>
        Cmd_Kullanici_Oku = 134, //= 134;
        Cmd_Kullanicilari_Oku,  //= 135;
        Cmd_Kullanicilara_Kontor_Yaz, //= 136;
        Cmd_Kullanici_Sil = 137,
        Cmd_Tek_Kullanici_Ekle = 138, // = 138;
        Cmd_Kullanici_Kart_Id_Degistir = 139, // = 139;

        /// <summary>
        /// Restarts at 150, leaving 140 to 149 unused, and this block ends at 156.
        /// </summary>
        Cmd_Log_Sayisi = 150, //= 150;
        Cmd_Loglari_Sil, // = 151;
        Cmd_Log_Oku, // = 152
        Cmd_Loglari_Oku, // = 153;
        Cmd_Loglari_Oku_Client, //= 154;
        Cmd_Log_Rollback, // = 155;
        PCmd_Log_Rollforward, // = 156;

        /// <summary>
        /// Restarts at 160, leaving 157 to 159 unused, and the last member,
        /// Cmd_Door_Sensor_Sensibility_Yaz, is 165.
        /// </summary>
        Cmd_Default_Key_Oku = 160,
        Cmd_Default_Key_Yaz,

        Cmd_Local_Sensor_Sensibility_Oku,
        Cmd_Local_Sensor_Sensibility_Yaz,

        Cmd_Door_Sensor_Sensibility_Oku,
        Cmd_Door_Sensor_Sensibility_Yaz
    }
}
