/*
 * Holds one fixed identifier string per library class as public constants, grouped under headings
 * by area, with nothing computed at run time. Because every member is const, each value is copied
 * into calling code when that code is compiled, so an edited value reaches other assemblies only
 * after they are rebuilt. Inside namespace ZenroVia the simple name Guid binds to this class
 * before System.Guid from the using directive, so code in that namespace that needs the framework
 * type must write System.Guid.
 */
using System;

namespace ZenroVia
{
    /// <summary>
    /// The COM class identifiers of the library's classes, the values their Guid attributes carry.
    /// </summary>
    public class Guid
    {
        //LocalTerminal
        public const string GUID_Devices = "64024231-C2EB-4770-8555-089BB7515803";

        //TerminalDevice
        public const string GUID_ReadDeviceIdRec = "01255C8C-7B0A-4412-A436-01E584C61E57";
        /// <summary>
        /// Each value keeps the registry form of 32 hexadecimal digits in five dash-separated
        /// groups of 8, 4, 4, 4 and 12 characters, without braces; new entries should follow the
        /// same form.
        /// </summary>
        public const string GUID_DeviceOptions = "136F73AC-A92D-45FB-8857-EE0045064AFA";
        public const string GUID_HIDFormat =  "4D0302A5-F721-456F-99F9-B3280DC6A588";
        /// <summary>
        /// A changed value gives its class a new COM identity, so clients registered against the
        /// old value no longer find that class under it.
        /// </summary>
        public const string GUID_Response = "3D478D0A-9574-4721-856E-9E9C4DA99DDB";
        public const string GUID_GDM = "62588446-B700-40EB-AFA9-2C5529797C64";
        public const string GUID_ServiceDays = "C4C6333A-5F91-4328-BD7D-4D60A51105FA";

        //Readers
        public const string GUID_ReaderSensor = "36D1A7D5-3406-477A-9717-76A6558CCEA1";
        /// <summary>
        /// A collection class and its item class each get their own identifier, as with the sensor
        /// and sensors pair here, so the two are registered as separate classes.
        /// </summary>
        public const string GUID_ReaderSensors = "DCFFF1E2-6D03-4E37-8717-660100AFD55C";
        public const string GUID_Reader = "B486828D-1959-4E0D-9665-2954B04B34B4";
        public const string GUID_Readers = "C13CE004-A39D-4CC2-B003-21428F637984";
        public const string GUID_Reader_Relays = "6750D2CD-B7E2-497E-A1F0-3182BC3270DC";
        public const string GUID_Reader_InterlockReaders = "A6A0BAF8-9C06-4E1F-9361-3274F54AB76D";
        public const string GUID_Reader_WorkGroup = "B72313F9-8E89-461E-8482-3F0DE48C891F";
        public const string GUID_ReaderRelayDuration = "8F1CD418-F833-4C0E-9F4A-AB77C3036BCB";
        public const string GUID_WiegandInvert = "D8C3D914-145A-48A0-8756-AF825FA866CC";
        public const string GUID_FindDeviceInfo = "6E96D754-5931-4E08-AF03-38B71B646C5F";

        //Broadcasting
        public const string GUID_Broadcast = "17D5925B-F503-4AC1-8414-AB0499A3CCA2";
        /// <summary>
        /// The broadcast group follows the same item, collection and manager split, with one
        /// distinct value for each class.
        /// </summary>
        public const string GUID_BroadcastDevice = "9080A2C5-F27D-4C1C-822E-D1A4D142F03B";
        public const string GUID_BroadcastDevices = "36CC605B-ABE1-4C24-BCFF-A7065B693B77";
        public const string GUID_BroadcastManagement = "C48C7C1F-C3E5-4C3C-8DC2-FDC352824220";

        //Monitoring
        public const string GUID_MonitorLog = "C0F57648-1CE7-43FF-9D24-CBD5AE39B559";
        /// <summary>
        /// Monitor log and monitor logs are again an item and collection pair that must not share a
        /// value.
        /// </summary>
        public const string GUID_MonitorLogs = "91F65E26-CC06-44CF-B36B-E9C6E148D80A";
        public const string GUID_Monitoring = "1EA4C91B-A0DC-4510-B286-0BE99085372B";
        public const string GUID_MonitoringConnectionDeviceList = "EE554601-292A-4656-A9C4-949A4004EAD2";

        //SensorInfo
        public const string GUID_SensorInfo = "0DA5FA15-FAA3-4084-84F6-DA2C3F258FE1";
        public const string GUID_SensorSignals = "E416696A-09E4-4177-A1E2-E3E76446A603";

        //LocalSensor
        public const string GUID_LocalSensorRelay = "FA96A2A9-9971-42E0-B35E-DFA61C0CA1BA";
        public const string GUID_LocalSensorRelays = "3AE43026-6BE3-4740-8E13-CB0EC9E8D6E9";
        public const string GUID_LocalSensorSettings = "6F1DFD70-90E2-417A-AB37-3A3FD38D898A";

        //Network ntp
        public const string GUID_NTPInfo = "A83E0C7D-E520-4726-A092-7B2A033BAF11";
        public const string GUID_NetworkSettings = "0D9138BF-9F79-459E-B316-1F3F20A4CBAF";

        //FIFO Mini
        public const string GUID_FIFOMini = "EC5E455E-CDB0-437E-A233-F9F2D6669C7D";

        //TFT
        public const string GUID_TFTIconInfo = "845BC872-52E0-4D85-BE9D-419E341DD11A";
        public const string GUID_TFTTextInfo = "95E3FAB9-0C29-4AF6-B444-C5C26558D565";
        public const string GUID_TriggerInfo = "9C0DDDB1-2B80-45FF-B3A6-7FFE1FBBC271";
        public const string GUID_MessageInfo = "C32841BC-F18C-4F1F-942D-5D3D22E5CCBE";

        //AccessZones Library
        public const string GUID_AccessZonesLib = "69D15EC9-9BC4-4B08-A3C3-67ECA9EF9E09";
        /// <summary>
        /// Values must differ across all groups, not just within one heading, because each names a
        /// single class; a value copied into two constants would give two classes the same
        /// identity.
        /// </summary>
        public const string GUID_GroupAccessZone = "0A142984-2E0B-42CA-A77B-C42BD4C9A300";
        public const string GUID_GroupAccessZones = "AB891B6A-FBE8-4BE7-94A1-62AAEA804D64";

        //Log Library
        public const string GUID_LogLib = "934A713A-0100-4558-8AF6-C2FFE64C912A";
        public const string GUID_Log = "D800A023-9DB4-42B6-968E-9F8D6829E8A9";
        public const string GUID_LogEventOptions = "0D56067A-A696-431F-B8DE-E1147B25528F";
        public const string GUID_Logs = "9AD1E726-D056-42E9-BC84-5CE1C2D9EFA3";

        //Relays Library
        public const string GUID_RelayLib = "E6880DD7-ED95-40F8-AFCE-D628CFA98CDB";
        public const string GUID_RelayControl = "1C69B24E-3E42-496A-862C-61418C8AF649";
        public const string GUID_Relays = "B5BD5747-E8AE-406B-820C-1AE3F62CF4B4";

        //Access Library
        public const string GUID_AccessLib = "F8F3BFBE-3EDE-4731-98FD-96E7019C4A86";
        /// <summary>
        /// This group mixes single items with their collections, such as time code and time codes
        /// or door zone and door zones, and each of them needs its own value.
        /// </summary>
        public const string GUID_HourZone = "98441A72-DFE2-4FC7-8DF0-FF6B04FB9E2E"; 
        public const string GUID_TimeCode = "3D80C069-8622-4C26-A0DB-2B1198091865";
        public const string GUID_TimeCodes = "A351384F-70A3-4545-A78A-D7B4995ACD23";
        public const string GUID_HolidayItem = "F93871AC-E3B0-4E64-894C-3E929390B1F3";
        public const string GUID_Holiday = "B2D252E2-DB62-48AD-8C01-D0A28B84B0F4";
        public const string GUID_HolidayGroups = "52553838-81DF-4443-B2ED-827A11D2E367";
        public const string GUID_Door = "FC6A9C79-14B9-4738-B3C0-AB969D17ABC4";
        public const string GUID_DoorZone = "5DDA0C2A-E7DE-4DC8-80FA-11492D7979B9";
        public const string GUID_DoorZones = "8C642CA0-3ED4-4346-9D3F-C970129B728F";
        public const string GUID_TimeZone = "D7095412-0D18-4555-B568-6B7D86E645ED";
        public const string GUID_TimeZones = "DB8FA54C-A353-484C-ACD9-98EDBF97A6B7";
        public const string GUID_AccessTimeZones = "1EAA5D3E-2551-4991-950E-C70403A9B715";
        public const string GUID_AccessGroup = "C820235F-C115-4119-949C-1CE5C6B64397";
        public const string GUID_AccessGroups = "226996FB-369B-49D4-B7D8-68FC4FAECB64";
        public const string GUID_HourPeriod = "F4B740DC-FF03-4C66-9216-A17E8EDDAA4D";
        public const string GUID_HourPeriods = "122FA6B7-4D9B-4DE8-92FE-BD0090C80720";

        /// <summary>
        /// These three follow a blank line, apart from the list above, and each still needs a value
        /// distinct from GUID_AccessGroup and GUID_AccessGroups, whose names they resemble.
        /// </summary>
        public const string GUID_AccessTimeCode = "E154C52D-F9BE-467E-A6F4-FD4CB54560ED";
        public const string GUID_AccessGroup2 = "1F3F6661-C6BF-424F-97E9-5038202EFEA6";
        public const string GUID_AccessGroups2 = "2D162B68-3A7D-4916-AE70-A78D525F33A4";

        //UserLib
        public const string GUID_UserLib = "588482FE-0367-43E2-A8AA-A8B51627D41C";
        /// <summary>
        /// Like the other library groups, this one opens with a constant whose name ends in Lib,
        /// followed by the classes under it.
        /// </summary>
        public const string GUID_User = "84BF130F-29F0-4822-9681-A3FB696C10BC";
        public const string GUID_Users = "3A151C77-9AE1-4FAB-A995-8E0BF137B090";
        public const string GUID_UserRelays = "604148D9-5C78-4F59-9CF6-DEEBFBDF9688";
        public const string GUID_UserPGMInfo = "C7C7A004-1B7A-449D-A9AF-DFF62CD917B1";
        public const string GUID_UserHourPeriod = "DD453F37-460F-4B2A-9A1D-6F0E493FC8D6";
        public const string GUID_UserTimeZones = "5717C74A-69FC-4738-B625-168A735AC4E7";
        public const string GUID_UserReader = "997AB16D-85AB-4783-B237-B743C23EE7FE";
        public const string GUID_UserReaders = "343C2E55-D32C-435C-AF89-3011EF3F37F3";
        public const string GUID_DailyAccessNumber = "F0810CF5-5FF4-45EF-9792-DAA6776C5D63";
        public const string GUID_AccessDays = "F1392CC0-A6B2-40CB-BF09-B9D71F010A23";
        public const string GUID_UserReaderStatus = "8F97463D-0472-4A22-9AB5-69A5112C2C2D";
        /// <summary>
        /// The constant after this one sits under its own heading and is the only member without
        /// the GUID_ prefix, so a search by that prefix misses it.
        /// </summary>
        public const string GUID_AccessInfo = "B03E4828-F058-4DC8-8071-94D79BED2AEB";

        //QTerm userlifetime
        public const string UserLifetime = "8FCA3B9D-70BB-4A64-97DB-2C28EDE2CA06";
    }
}
