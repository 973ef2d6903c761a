/*
 * Wraps a native device library through platform invoke. Device_Lib declares the native entry
 * points as private externs and exposes public static wrappers. Some wrappers supply array
 * lengths, trim returned text, split DateTime values into fields or rebuild them, or turn native
 * pointer-and-size outputs into byte arrays through Global.ToBytes. Per-device calls are keyed by
 * an int UniqueId or Unique_Number. Response gives COM clients a way to read the command, size and
 * bytes of the reply held under such an id. Const holds protocol sizes, sentinel values, package
 * version numbers and a table of month offsets.
 */
using System;
using System.Runtime.InteropServices;



namespace ZenroVia
{

/// <summary>
/// AutoDual generates a dual COM interface for the public instance members, and the Guid attribute
/// fixes the class id COM clients bind to; because COM does not expose static members, the Get_
/// instance methods repeat the static ones.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("3D478D0A-9574-4721-856E-9E9C4DA99DDB")]

public class Response
{
/// <summary>
/// Starts with a zero pointer passed by ref, so the native ResponseData call can set it to the
/// reply buffer and report its length in Size; Global.ToBytes then builds the returned array from
/// that pointer and length.
/// </summary>
public unsafe static byte[] AResponse(int UniqueId)
{
	int Size;
	IntPtr Resp = IntPtr.Zero;
	Device_Lib.ResponseData(UniqueId, ref Resp, out Size);
	return Global.ToBytes((byte *)Resp, Size);
}

/// <summary>
/// Reads the command of the reply stored under UniqueId, without touching the reply bytes.
/// </summary>
public static Command Cmd(int UniqueId)
{
	return Device_Lib.ResponseCmd(UniqueId);
}

public static int Size(int UniqueId)
{
	return Device_Lib.ResponseSize(UniqueId);
}

/// <summary>
/// Instance twin of Cmd, reachable from COM clients.
/// </summary>
public Command Get_Cmd(int UniqueId)
{
	return Device_Lib.ResponseCmd(UniqueId);
}

/// <summary>
/// Same as the static AResponse, exposed as an instance method.
/// </summary>
public unsafe byte[] Get_Response(int UniqueId)
{
	int Size;
	IntPtr Resp = IntPtr.Zero;
	Device_Lib.ResponseData(UniqueId, ref Resp, out Size);
	return Global.ToBytes((byte *)Resp, Size);
}

/// <summary>
/// Instance twin of Size, so COM clients can size the array before calling Get_Response.
/// </summary>
public int Get_Size(int UniqueId)
{
	return Device_Lib.ResponseSize(UniqueId);
}

}	//class Response

public class Device_Lib
{
/// <summary>
/// Every DllImport below resolves against this one name, so the native file name is set in a single
/// place.
/// </summary>
const string DLL_NAME = "DrameTo_Lib.dll";

/// <summary>
/// All entry points use StdCall with ExactSpelling, so the runtime binds exactly the given
/// EntryPoint name without trying A or W suffixed variants; string parameters with no CharSet
/// attribute marshal as ANSI, the DllImport default.
/// </summary>
[DllImport( DLL_NAME, EntryPoint = "Create_Device", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern int 			_Create_Device();
[DllImport( DLL_NAME, EntryPoint = "Recreate_Device", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Recreate_Device( int Unique_Number );
[DllImport( DLL_NAME, EntryPoint = "Destroy_Device", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool			_Destroy_Device( int Unique_Number );
[DllImport( DLL_NAME, EntryPoint = "DLL_Info", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode )]
static extern string 		_DLL_Info();
[DllImport( DLL_NAME, EntryPoint = "Lib_Version", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode )]
static extern string 		_Lib_Version();
[DllImport( DLL_NAME, EntryPoint = "COM_Port_mu", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Ansi )]
static extern bool 			_COM_Port_mu( [MarshalAs(UnmanagedType.LPStr)] string Source );
/// <summary>
/// Port_Num goes through ref as an ANSI string, so the native side can hand back a different string
/// in its place.
/// </summary>
[DllImport( DLL_NAME, EntryPoint = "Port_Name", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Ansi )]
static extern void 			_Port_Name( int UniqueId, [MarshalAs(UnmanagedType.LPStr)] ref string Port_Num );
[DllImport( DLL_NAME, EntryPoint = "Checksum_Hesapla", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern byte 			_Checksum_Hesapla( byte[] Value, int Len );
/// <summary>
/// Pack_Data is an in/out pointer that the native side sets to the built package, with its byte
/// count returned in Pack_Data_Size.
/// </summary>
[DllImport( DLL_NAME, EntryPoint = "Paket_Hazirla", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Paket_Hazirla( int Device_Num, Command Cmd, byte[] Data, int Data_Size, ref IntPtr Pack_Data, out int Pack_Data_Size );
/// <summary>
/// Send_Bytes takes no data length, unlike Send_Bytes_For_Stop_Process and MonitorSendBytes, which
/// pass one next to Data.
/// </summary>
[DllImport( DLL_NAME, EntryPoint = "Send_Bytes", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Send_Bytes( int UniqueId, string Source, int Port, int Device_Num, Command Cmd, byte[] Data, int MaxResponseTime, bool SeparateTheResponseData );
[DllImport( DLL_NAME, EntryPoint = "Send_Bytes_For_Stop_Process", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Send_Bytes_For_Stop_Process( int UniqueId, string Source, int Port, int Device_Num, Command Cmd, byte[] Data, int Data_Size, int MaxResponseTime, bool SeparateTheResponseData );
[DllImport( DLL_NAME, EntryPoint = "ResponseCmd", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern Command 		_ResponseCmd( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "ResponseSize", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern int 			_ResponseSize( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "ResponseData", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_ResponseData( int UniqueId, ref IntPtr Response_Data, out int Size );
[DllImport( DLL_NAME, EntryPoint = "Send_Cmd_OK", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Send_Cmd_OK( int UniqueId, string Source, int Device_Num );
[DllImport( DLL_NAME, EntryPoint = "BroadcastCount", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern int 			_BroadcastCount( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "Broadcast_Popup_First_Data", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Broadcast_Popup_First_Data( int UniqueId, ref IntPtr Broadcast_Data, out int Size );
[DllImport( DLL_NAME, EntryPoint = "Broadcast", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool			_Broadcast( int UniqueId, string Source, int Port, byte Operation_Type );
[DllImport( DLL_NAME, EntryPoint = "Stop_Process", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Stop_Process( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "Disconnect", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Disconnect( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "isBusy", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_isBusy( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "MonitoringStart", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_MonitoringStart( int UniqueId, int Listen_Port, int Max_Connections );
[DllImport( DLL_NAME, EntryPoint = "MonitoringStop", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_MonitoringStop( int UniqueId );
[DllImport( DLL_NAME, EntryPoint = "MonitoringReadLogs", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_MonitoringReadLogs( int UniqueId, ref IntPtr Received, out int Size );
[DllImport( DLL_NAME, EntryPoint = "MonitorSendBytes", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_MonitorSendBytes( int UniqueId, string Source, int Device_Num, Command Cmd, byte[] Data, int Data_Size );
[DllImport( DLL_NAME, EntryPoint = "MonitoringGetConnections", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_MonitoringGetConnections( int UniqueId, ref IntPtr OutBuffer, out int Buffer_Size );
[DllImport( DLL_NAME, EntryPoint = "MonitoringConnected", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_MonitoringConnected( int UniqueId, string IP_Address );
[DllImport( DLL_NAME, EntryPoint = "SetTimeOut", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_SetTimeOut( int ATimeOut );
[DllImport( DLL_NAME, EntryPoint = "Encode_Lifetime", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Encode_Lifetime( ref IntPtr Dst, out int Dst_Size, int Begin_Year, int Begin_Month, int Begin_Day, int Begin_Hour, int Begin_Min, int End_Year, int End_Month, int End_Day, int End_Hour, int End_Min, int AccessLimit, int AccessCount );
[DllImport( DLL_NAME, EntryPoint = "Decode_Lifetime", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Decode_Lifetime( byte[] Src, out int Begin_Year, out int Begin_Month, out int Begin_Day, out int Begin_Hour, out int Begin_Min, out int End_Year, out int End_Month, out int End_Day, out int End_Hour, out int End_Min, out int AccessLimit, out int AccessCount );
[DllImport( DLL_NAME, EntryPoint = "Encode_DateTime", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Encode_DateTime( out uint TimeValue, bool TimeValueTypeisMin, bool TimeValueTypeisTime, uint AYear, uint AMonth, uint ADay, uint AHour, uint AMin, uint ASec, uint AMSec );
[DllImport( DLL_NAME, EntryPoint = "Decode_DateTime", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern void 			_Decode_DateTime( ulong TimeValue, uint TimeType_Sec_Min_MSec, out uint AYear, out uint AMonth, out uint ADay, out uint AHour, out uint AMin, out uint ASec, out uint AMSec );
[DllImport( DLL_NAME, EntryPoint = "Trigger_Relay", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Trigger_Relay( ulong Password, string IP_Addr, int Port, int Relay_Num, uint Duration_Milliseconds );
[DllImport( DLL_NAME, EntryPoint = "Get_Password", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Get_Password( byte[] Password_Buf, int Password_Buf_Size, byte[] New_Password_Buf, int New_Password_Buf_Size, out ulong Password_64, out ulong New_Password_64 );
[DllImport( DLL_NAME, EntryPoint = "Set_Communication", CallingConvention = CallingConvention.StdCall, ExactSpelling = true )]
static extern bool 			_Set_Communication( int UniqueId, bool Crypto_Enabled, [MarshalAs(UnmanagedType.LPStr)] string Password ); 

//---------------------------------------------------
public static int Create_Device()
{
	// Returns the native int id that identifies the device in later per-device calls.
	return _Create_Device();
}

public static bool Destroy_Device( int Unique_Number )
{
	return _Destroy_Device( Unique_Number );
}

public static bool Recreate_Device( int Unique_Number )
{
	return _Recreate_Device( Unique_Number );
}

public static string DLL_Info()
{
	// Trim removes leading and trailing white space from the native text before it reaches
	// callers.
	return _DLL_Info().Trim();
}

public static string Lib_Version()
{
	return _Lib_Version().Trim();
}

public static bool COM_Port_mu( string Source )
{
	return _COM_Port_mu( Source );
}

public static void Port_Name( int UniqueId, ref string Port_Num )
{
	_Port_Name( UniqueId, ref Port_Num );
}

public static byte Checksum_Hesapla( byte[] Value, int Len )
{
	return _Checksum_Hesapla( Value, Len );
}

public static void Paket_Hazirla( int Device_Num, Command Cmd, byte[] Data, ref IntPtr Pack_Data, out int Pack_Data_Size )
{
	// Data.Length is read here, so a null Data throws NullReferenceException before any native
	// call, and an empty array sends a length of 0.
	_Paket_Hazirla( Device_Num, Cmd, Data, Data.Length, ref Pack_Data, out Pack_Data_Size );
}

public static bool Send_Bytes( int UniqueId, string Source, int Port, int Device_Num, Command Cmd, byte[] Data, int MaxResponseTime, bool SeparateTheResponseData )
{
	return _Send_Bytes( UniqueId, Source, Port, Device_Num, Cmd, Data, MaxResponseTime, SeparateTheResponseData );
}

public static bool Send_Bytes_For_Stop_Process( int UniqueId, string Source, int Port, int Device_Num, Command Cmd, byte[] Data, int MaxResponseTime, bool SeparateTheResponseData )
{
	// Data.Length is read here, so Data must not be null.
	return _Send_Bytes_For_Stop_Process( UniqueId, Source, Port, Device_Num, Cmd, Data, Data.Length, MaxResponseTime, SeparateTheResponseData );
}

public static bool Stop_Process( int UniqueId, string Source, int Port, int Device_Num )
{
	// The native stop runs first and its result is the one returned, whatever happens to the
	// notice sent below.
	bool Ret = _Stop_Process( UniqueId );

	// The STOPPED_PROCESS notice goes out only when all three targets look usable; for example
	// Port 0 or Device_Num 0 skips it. A null Source is not equal to "", so it passes this check.
	if( ( Source != "" ) && ( Port > 0 ) && ( Device_Num > 0 ) )
		Send_Bytes_For_Stop_Process( UniqueId, Source, Port, Device_Num, Command.Cmd_Tamam, Global.ToBytes( Const.CMD_STOP, false ), Const.CONNECTION_TIMEOUT, true );

	// The bool from Send_Bytes_For_Stop_Process is discarded, so a failed notice does not change
	// the result.
	return Ret;
}

public static bool Disconnect( int UniqueId )
{
	return _Disconnect( UniqueId );
}

public static bool isBusy( int UniqueId )
{
	return _isBusy( UniqueId );
}

public static Command ResponseCmd( int UniqueId )
{
	return _ResponseCmd( UniqueId );
}

public static int ResponseSize( int UniqueId )
{
	return _ResponseSize( UniqueId );
}

public static void ResponseData( int UniqueId, ref IntPtr Response_Data, out int Size )
{
	// Like the other pointer-and-size outputs, Response_Data is passed in and may come back
	// pointing at native memory; Response.AResponse shows how callers turn it into bytes.
	_ResponseData( UniqueId, ref Response_Data, out Size );
}
				
public static bool Send_Cmd_OK( int UniqueId, string Source, int Device_Num )
{
	return _Send_Cmd_OK( UniqueId, Source, Device_Num );
}

public static int BroadcastCount( int UniqueId )
{
	return _BroadcastCount( UniqueId );
}

public static void Broadcast_Popup_First_Data( int UniqueId, ref IntPtr Broadcast_Data, out int Size )
{
	// Broadcast_Data and Size are set by the native side; BroadcastCount reports how many entries
	// are available to take.
	_Broadcast_Popup_First_Data( UniqueId, ref Broadcast_Data, out Size );
}

public static bool Broadcast( int UniqueId, string Source, int Port, byte Operation_Type )
{
	return _Broadcast( UniqueId, Source, Port, Operation_Type );
}

public static bool MonitoringStart( int UniqueId, int Listen_Port, int Max_Connections )
{
	return _MonitoringStart( UniqueId, Listen_Port, Max_Connections );
}

public static bool MonitoringStop( int UniqueId )
{
	return _MonitoringStop( UniqueId );
}

public static void MonitoringReadLogs( int UniqueId, ref IntPtr Received, out int Size )
{
	_MonitoringReadLogs( UniqueId, ref Received, out Size );
}

public static bool MonitorSendBytes( int UniqueId, string IP_Address, int Device_Num, Command Cmd, byte[] Data )
{
	// Data.Length is read here, so a null Data throws before the native call.
	return _MonitorSendBytes( UniqueId, IP_Address, Device_Num, Cmd, Data, Data.Length );
}

public static void MonitoringGetConnections( int UniqueId, ref IntPtr OutBuffer, out int Buffer_Size )
{
	_MonitoringGetConnections( UniqueId, ref OutBuffer, out Buffer_Size );
}

public static bool MonitoringConnected( int UniqueId, string IP_Addr )
{
	return _MonitoringConnected( UniqueId, IP_Addr );
}

public static void SetTimeOut( int ATimeOut )
{
	 // The native bool result is dropped, so callers cannot tell whether the new timeout was
	 // accepted.
	 _SetTimeOut( ATimeOut );
}

public static unsafe bool Encode_Lifetime( ref byte[] Dst, DateTime BeginLifeTime, DateTime EndLifeTime, int AccessLimit, int AccessCount )
{
	// Lifetime starts at zero and is filled in by the native encoder together with Lifetime_Size.
	IntPtr Lifetime = IntPtr.Zero;
	int Lifetime_Size = 0;
	
	try {
		// Only year, month, day, hour and minute of each DateTime are passed, so seconds and
		// milliseconds of both ends are lost.
		_Encode_Lifetime( ref Lifetime, out Lifetime_Size, BeginLifeTime.Year, BeginLifeTime.Month, BeginLifeTime.Day, BeginLifeTime.Hour, BeginLifeTime.Minute, EndLifeTime.Year, EndLifeTime.Month, EndLifeTime.Day, EndLifeTime.Hour, EndLifeTime.Minute, AccessLimit, AccessCount );
		// Dst is replaced only after encoding succeeds.
		Dst = Global.ToBytes( (byte *)Lifetime, Lifetime_Size );
		return true;
	} catch {
		// Any managed exception in the block yields false and leaves Dst as the caller passed it.
		return false;
	}
}

public static bool Decode_Lifetime( byte[] Src, out int Begin_Year, out int Begin_Month, out int Begin_Day, out int Begin_Hour, out int Begin_Min, out int End_Year, out int End_Month, out int End_Day, out int End_Hour, out int End_Min, out int AccessLimit, out int AccessCount )
{
	// No length is passed with Src, and every field comes back through the native out parameters.
	_Decode_Lifetime( Src, out Begin_Year, out Begin_Month, out Begin_Day, out Begin_Hour, out Begin_Min, out End_Year, out End_Month, out End_Day, out End_Hour, out End_Min, out AccessLimit, out AccessCount );
	
	// Always reports success; the bool does not reflect what the native decoder found.
	return true;
}

public static bool Get_Password( string Password_Str, string New_Password_Str, out ulong Password_64, out ulong New_Password_64 )
{
	// Both strings are encoded with Global.ToBytes using the same false flag that Stop_Process
	// uses for CMD_STOP, and their array lengths go with them.
	byte[] PAR = Global.ToBytes( Password_Str, false );
	byte[] PAR_New = Global.ToBytes( New_Password_Str, false );
	
	// Password_64 and New_Password_64 are ulongs, the same type that Trigger_Relay takes as
	// Password.
	return _Get_Password( PAR, PAR.Length, PAR_New, PAR_New.Length, out Password_64, out New_Password_64 );
}

public static bool Set_Communication( int Unique_Number, bool Crypto_Enabled, string Password )
{
	
	// Password marshals as an ANSI LPStr, matching the extern declaration.
	return _Set_Communication( Unique_Number, Crypto_Enabled, Password );
}

// //-----DATETIME-----

public static bool Encode_DateTime( out uint TimeValue, bool TimeValueTypeisMin, bool TimeValueTypeisTime, DateTime ADateTime )
{
	// Each DateTime part is cast to uint before the call; the two flags are passed through
	// untouched, and the true result does not depend on the native call.
	_Encode_DateTime( out TimeValue, TimeValueTypeisMin, TimeValueTypeisTime, (uint)ADateTime.Year, (uint)ADateTime.Month, (uint)ADateTime.Day, (uint)ADateTime.Hour, (uint)ADateTime.Minute, (uint)ADateTime.Second, (uint)ADateTime.Millisecond );

	return true;
}

public static bool Decode_DateTime( ulong TimeValue, uint TimeType_Sec_Min_MSec, out DateTime ADateTime )
{
	try {
		uint Year, Month, Day, Hour, Min, Sec, MSec;
		
		// TimeType_Sec_Min_MSec is handed straight to the native decoder, which fills the seven
		// parts.
		_Decode_DateTime( TimeValue, TimeType_Sec_Min_MSec, out Year, out Month, out Day, out Hour, out Min, out Sec, out MSec );
		
		// Out-of-range parts make the DateTime constructor throw, for example Month 0 or MSec
		// 1000, and the catch below handles that. A uint above int.MaxValue turns negative in the
		// unchecked cast and also throws.
		ADateTime = new DateTime( (int)Year, (int)Month, (int)Day, (int)Hour, (int)Min, (int)Sec, (int)MSec );
		return true;
	} catch {
		// On failure ADateTime still gets a fixed fallback value, so the out parameter is always
		// assigned and callers must check the false result.
		ADateTime = new DateTime( 2000, 1, 1, 0, 0, 0 );
		return false;
	}
}

// // Relay

public static bool Trigger_Relay( ulong Password, string IP_Addr, int Port, int Relay_Num, uint Duration_Milliseconds )
{
	// Takes no device id; the relay is addressed directly by IP_Addr and Port.
	return _Trigger_Relay( Password, IP_Addr, Port, Relay_Num, Duration_Milliseconds );
}

}	//class Device_Lib

public class Const
{
/// <summary>
/// Equals long.MaxValue, 2^63 - 1, stored as a ulong.
/// </summary>
public const ulong	BOS_KART_NO				= 9223372036854775807;

/// <summary>
/// 255 is the largest value a byte can hold.
/// </summary>
public const int 	BOS_READER_NO			= 255;
/// <summary>
/// Equals int.MaxValue.
/// </summary>
public const int 	ERROR_READER_NO			= 2147483647;

/// <summary>
/// Stop_Process encodes this text and sends it with Command.Cmd_Tamam.
/// </summary>
public const string CMD_STOP				= "STOPPED_PROCESS";

/// <summary>
/// Masking any of the versions below keeps the top 16 bits; for example 0x20191002 &amp; 0xFFFF0000
/// gives 0x20190000, which equals PACK_VERSION_VALUE.
/// </summary>
public const uint	PACK_VERSION_MASK		= 0xFFFF0000;
public const uint	PACK_VERSION_VALUE		= 0x20190000;
public const uint	PACK_VERSION_1000		= 0x20191000;
public const uint	PACK_VERSION_1001		= 0x20191001;
public const uint	PACK_VERSION_1002		= 0x20191002;
public const uint	PACK_VERSION_1003		= 0x20191003;


/// <summary>
/// Static rather than const, so it can be changed at run time; Stop_Process reads its current value
/// as the maximum response time.
/// </summary>
public static int 	CONNECTION_TIMEOUT		= 5000;

public const int 	MAKS_PAKET_VERI_UZUNLUGU				= 500;
public const byte 	MAX_READER_CAPACITY						= 16;

public const byte 	PGM_KART_SAYISI							= 5;

/// <summary>
/// The existing comments give five parts of five characters each, matching
/// ZAMAN_KODU_PARCA_UZUNLUGU.
/// </summary>
public const int 	ZAMAN_KODU_PARCA_SAYISI					= 5;	// HOLD_DATE5 || HOLD_DATE4 || HOLD_DATE3 || HOLD_DATE2 || HOLD_DATE1
public const int 	ZAMAN_KODU_PARCA_UZUNLUGU				= 5;	// Holding Date $$$$/$$/$$ = 5 karakter (HOLD_DATE1 degiskeninde)

public const int 	ACCESS_YILI_UZUNLUGU					= 48;

public const int 	ACCESS_GRUBU_ZAMAN_BOLGESI_SAYISI		= 8;
public const int 	ACCESS_GRUBU_KAYIT_UZUNLUGU				= 21;	// CYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzXXXXXXXX
public const int 	ACCESS_GRUBU_KAYIT_UZUNLUGU_V8			= 17;	// CYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYzAYzYz
/// <summary>
/// 25 equals ZAMAN_KODU_PARCA_SAYISI times ZAMAN_KODU_PARCA_UZUNLUGU, 5 x 5.
/// </summary>
public const int 	ZAMAN_KODU_KAYIT_UZUNLUGU				= 25;	// 5,5,5,5,5 dan olusur.
public const int 	TATIL_GUNU_KAYIT_UZUNLUGU				= 50;	// Y/MM/DD Y/MM/DD daten Y/MM/DD 'ye kadar olan zaman dilimleri arasi...
public const int 	KAPI_BOLGESI_KAYIT_UZUNLUGU				= 6;
public const int 	ZAMAN_BOLGESI_KAYIT_UZUNLUGU			= 32;

public const int 	LOG_SIZE_ONLINE							= 38;
public const int 	ZIL_SIZE								= 4;
public const int 	BIR_DEFADA_EKLENEBILEN_ZIL_SAYISI		= 124;

// Bu yil Access Query Gununun baslangic noktasi (1 Ocak) ile o gun arasinda gecen Gun Sayisi
public static int[] Ay_Baslangiclari 	=  { 	0,				// 1 Ocak
										  32,				// +31 1 Subat
										  64,				// +28 1 Mart
										  96,				// +31 1 Nisan
										  128,				// +30 1 Mayis
										  160,				// +31 1 Haziran
	  									  192,				// +30 1 Temmuz
										  224,				// +31 1 Agustos
										  256,				// +31 1 Eylul
										  288,				// +30 1 Ekim
										  320,				// +31 1 Kasim
										  352 };			// +30 1 Aralik
										  
// Bu yil Access Query Gununun baslangic noktasi (1 Ocak)										  

public const int 	OCAK					= 0;
/// <summary>
/// These constants repeat the Ay_Baslangiclari entries; each month value is the previous one plus
/// 32, so month index i, counted from 0, maps to i x 32, e.g. index 3 gives 96.
/// </summary>
public const int 	SUBAT					= 32;
public const int  	MART					= 64;
public const int	NISAN					= 96;
public const int	MAYIS					= 128;
public const int	HAZIRAN					= 160;
public const int	TEMMUZ					= 192;
public const int	AGUSTOS					= 224;
public const int	EYLUL					= 256;
public const int	EKIM					= 288;
public const int	KASIM					= 320;
public const int  	ARALIK					= 352;
/// <summary>
/// 384 is 12 months of 32 slots, the ARALIK offset 352 plus 32.
/// </summary>
public const int	ACCESS_YILI_GUN_SAYISI 	= 384;
}

}	// namespace ZenroVia
