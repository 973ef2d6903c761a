/*
 * Holds the configuration of one card reader as a COM-visible object graph. A Reader owns nested
 * settings objects: relays, interlocked readers, sensors, work group, relay durations, Wiegand
 * inversion and service days. The constructor creates all of them with their defaults, so no
 * getter starts out returning null. Several nested types pack their flags into integers through
 * paired Encode and Decode methods, and a value produced by Encode reads back the same through
 * Decode. Collections keyed by relay or reader number take 1-based indexes over 0-based arrays,
 * and their ToString methods give comma-separated lists of the flags that are set.
 */
using System;

namespace ZenroVia
{
/// <summary>
/// AutoDual with a fixed Guid gives COM clients a dual interface generated from the public members,
/// so adding, removing or reordering members changes the interface those clients bind to.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
[System.Runtime.InteropServices.Guid("B486828D-1959-4E0D-9665-2954B04B34B4")]
public class Reader
{
	/// <summary>
	/// Reader number, 1-based as assigned by Readers; the constructor also uses it to pick the
	/// relay to enable.
	/// </summary>
	private int Reader_No;
	/// <summary>
	/// Builds a default name such as "Reader-3" for number 3 and creates every nested settings
	/// object. Nested objects are never left null here, so callers can reach into them right after
	/// construction.
	/// </summary>
	public Reader(int AReader_Num)
	{
		Reader_No = AReader_Num;
		Reader_Adi = "Reader-" + Convert.ToString(AReader_Num);
		AWorkGroup = new ReaderWorkGroup();
		ARelays = new ReaderRelays();
		// Relay numbers are 1-based, so reader 3 sets element 2 of the 16-element relay array; a
		// reader number outside 1..16 throws IndexOutOfRangeException here.
		ARelays[AReader_Num] = true;
		AInterlock_Readers = new InterlockReaders();
		Role_Suresi = new ReaderRelayDuration();
		FCard_Read_Rate = 1u;
		FRepeated_Card_Duration = 750u;
		AAccessForbidden = false;
		APassword_Usage = ReaderPasswordUsageState.rpsNoUsage;
		ACommonWorking = ReaderCommonWorking.rcwDisable;
		ACommon_Inclusion = false;
		AUse_Credit = false;
		FTwo_Man_Rule = false;
		AWorkMode = WorkMode.Offline;
		ACard_Byte_Direction = CardByteDirection.cbdBigEndian;
		AWiegandInvert = new WiegandInvert();
		FSensors = new ReaderSensors();
		FGDM = new ReaderGDM();
		FLed2_Signals = ReaderSignal.rsNone;
		FLed2_Relay_Num = 0;
		FService_Days = new ServiceDays();
		FTime_Counter_Mode = false;
		FDoor_Open_Remained_Duration = 30;
		FNo_Daylight_Access_Counting = false;
	}

	/// <summary>
	/// Setting a new number later leaves Name and the relay enabled in the constructor unchanged.
	/// </summary>
	public int Reader_Num
	{
		get
		{
			return Reader_No;
		}
		set
		{
			Reader_No = value;
		}
	}


	private string Reader_Adi;
	public string Name
	{
		get
		{
			return Reader_Adi;
		}
		set
		{
			Reader_Adi = value;
		}
	}


	private ReaderRelayDuration Role_Suresi;
	public ReaderRelayDuration Relay_Duration
	{
		get
		{
			return Role_Suresi;
		}
		set
		{
			Role_Suresi = value;
		}
	}


	private bool AAccessForbidden;
	public bool Access_Forbidden
	{
		get
		{
			return AAccessForbidden;
		}
		set
		{
			AAccessForbidden = value;
		}
	}


	private ReaderWorkGroup AWorkGroup;
	public ReaderWorkGroup WorkGroup
	{
		get
		{
			return AWorkGroup;
		}
		set
		{
			AWorkGroup = value;
		}
	}


	private uint FCard_Read_Rate;
	public uint Card_Read_Rate
	{
		get
		{
			return FCard_Read_Rate;
		}
		set
		{
			FCard_Read_Rate = value;
		}
	}


	private uint FRepeated_Card_Duration;
	public uint Repeated_Card_Duration
	{
		get
		{
			return FRepeated_Card_Duration;
		}
		set
		{
			FRepeated_Card_Duration = value;
		}
	}


	private ReaderPasswordUsageState APassword_Usage;
	public ReaderPasswordUsageState Password_Usage
	{
		get
		{
			return APassword_Usage;
		}
		set
		{
			APassword_Usage = value;
		}
	}


	private ReaderCommonWorking ACommonWorking;
	public ReaderCommonWorking CommonWorking
	{
		get
		{
			return ACommonWorking;
		}
		set
		{
			ACommonWorking = value;
		}
	}


	private ReaderRelays ARelays;
	/// <summary>
	/// The setter ignores its value, so the ReaderRelays created in the constructor is the instance
	/// callers change in place through its indexer or Decode.
	/// </summary>
	public ReaderRelays Relays
	{
		get
		{
			return ARelays;
		}
		set
		{
		}
	}


	private InterlockReaders AInterlock_Readers;
	/// <summary>
	/// As with Relays, the setter ignores its value; the interlock flags are edited through the
	/// existing InterlockReaders instance.
	/// </summary>
	public InterlockReaders Interlock_Readers
	{
		get
		{
			return AInterlock_Readers;
		}
		set
		{
		}
	}


	private bool ACommon_Inclusion;
	public bool Common_Inclusion
	{
		get
		{
			return ACommon_Inclusion;
		}
		set
		{
			ACommon_Inclusion = value;
		}
	}


	private bool AUse_Credit;
	public bool Use_Credit
	{
		get
		{
			return AUse_Credit;
		}
		set
		{
			AUse_Credit = value;
		}
	}


	private bool FTwo_Man_Rule;
	public bool Two_Man_Rule
	{
		get
		{
			return FTwo_Man_Rule;
		}
		set
		{
			FTwo_Man_Rule = value;
		}
	}


	private WorkMode AWorkMode;
	public WorkMode Work_Mode
	{
		get
		{
			return AWorkMode;
		}
		set
		{
			AWorkMode = value;
		}
	}


	private CardByteDirection ACard_Byte_Direction;
	public CardByteDirection Card_Byte_Direction
	{
		get
		{
			return ACard_Byte_Direction;
		}
		set
		{
			ACard_Byte_Direction = value;
		}
	}


	private WiegandInvert AWiegandInvert;
	public WiegandInvert Wiegand_Invert
	{
		get
		{
			return AWiegandInvert;
		}
		set
		{
			AWiegandInvert = value;
		}
	}


	private ReaderSensors FSensors;
	public ReaderSensors Sensors
	{
		get
		{
			return FSensors;
		}
		set
		{
		}
	}


	private ReaderGDM FGDM;
	public ReaderGDM GDM
	{
		get
		{
			return FGDM;
		}
		set
		{
		}
	}


	/// <summary>
	/// Led2_Signals holds ReaderSignal flags that may be combined, and Led2_Relay_Num is a plain
	/// number stored beside them.
	/// </summary>
	private ReaderSignal FLed2_Signals;
	private int FLed2_Relay_Num;
	public ReaderSignal Led2_Signals
	{
		get
		{
			return FLed2_Signals;
		}
		set
		{
			FLed2_Signals = value;
		}
	}

	public int Led2_Relay_Num
	{
		get
		{
			return FLed2_Relay_Num;
		}
		set
		{
			FLed2_Relay_Num = value;
		}
	}

	/// <summary>
	/// Copies only bits 0, 1 and 2 of the stored flags into the result and drops any other bits.
	/// For example, rsDoor_Forcibly_Opened together with rsCard_Error is 1 | 4, which gives 5.
	/// </summary>
	public int Encode_Led2_Signals()
	{
		int Result = 0;

		if ((1 & ((int)FLed2_Signals)) == 1)
          Result |= 1;
		if ((2 & ((int)FLed2_Signals)) == 2)
          Result |= 2;
		if ((4 & ((int)FLed2_Signals)) == 4)
          Result |= 4;

		return Result;
	}

	/// <summary>
	/// Inverse of Encode_Led2_Signals: bit 0 maps to rsDoor_Forcibly_Opened, bit 1 to
	/// rsDoor_Open_Remained and bit 2 to rsCard_Error, and higher bits of Value are ignored. For
	/// example, 6 yields rsDoor_Open_Remained | rsCard_Error.
	/// </summary>
	public void Decode_Led2_Signals(int Value)
	{
		// Resetting to rsNone first keeps flags from the previous value from surviving the decode.
		FLed2_Signals = ReaderSignal.rsNone;
		if ((Value & 1) > 0)
			FLed2_Signals |= ReaderSignal.rsDoor_Forcibly_Opened;
		if ((Value & 2) > 0)
			FLed2_Signals |= ReaderSignal.rsDoor_Open_Remained;
		if ((Value & 4) > 0)
			FLed2_Signals |= ReaderSignal.rsCard_Error;

	}

	private ServiceDays FService_Days;
	/// <summary>
	/// The setter ignores its value; day flags are changed on the ServiceDays instance made in the
	/// constructor.
	/// </summary>
	public ServiceDays Service_Days
	{
		get
		{
			return FService_Days;
		}
		set
		{
		}
	}
	private bool FTime_Counter_Mode;
	public bool Time_Counter_Mode
	{
		get
		{
			return FTime_Counter_Mode;
		}
		set
		{
			FTime_Counter_Mode = value;
		}
	}
	private byte FDoor_Open_Remained_Duration;
	public byte Door_Open_Remained_Duration
	{
		get
		{
			return FDoor_Open_Remained_Duration;
		}
		set
		{
			FDoor_Open_Remained_Duration = value;
		}
	}
	private bool FNo_Daylight_Access_Counting;
	public bool No_Daylight_Access_Counting
	{
		get
		{
			return FNo_Daylight_Access_Counting;
		}
		set
		{
			FNo_Daylight_Access_Counting = value;
		}
	}

	/// <summary>
	/// Twelve flags, one per listed Wiegand bit length plus Card_Invert_Bits, that round-trip
	/// through the top twelve bits of a ulong.
	/// </summary>
	[System.Runtime.InteropServices.Guid("D8C3D914-145A-48A0-8756-AF825FA866CC")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class WiegandInvert
	{
		public bool W24Bit;
		public bool W26Bit;
		public bool W32Bit;
		public bool W34Bit;
		public bool W35Bit;
		public bool W37Bit;
		public bool W40Bit;
		public bool W42Bit;
		public bool W48Bit;
		public bool W56Bit;
		public bool W58Bit;
		public bool Card_Invert_Bits;
		public WiegandInvert() : base()
		{
			this.Clear();
		}

		/// <summary>
		/// Copies all twelve flags field by field from the argument; a null argument throws
		/// NullReferenceException on the first read.
		/// </summary>
		public void Assign(WiegandInvert Wiegand_Invert)
		{
			this.W24Bit = Wiegand_Invert.W24Bit;
			this.W26Bit = Wiegand_Invert.W26Bit;
			this.W32Bit = Wiegand_Invert.W32Bit;
			this.W34Bit = Wiegand_Invert.W34Bit;
			this.W35Bit = Wiegand_Invert.W35Bit;
			this.W37Bit = Wiegand_Invert.W37Bit;
			this.W40Bit = Wiegand_Invert.W40Bit;
			this.W42Bit = Wiegand_Invert.W42Bit;
			this.W48Bit = Wiegand_Invert.W48Bit;
			this.W56Bit = Wiegand_Invert.W56Bit;
			this.W58Bit = Wiegand_Invert.W58Bit;
			this.Card_Invert_Bits = Wiegand_Invert.Card_Invert_Bits;
		}

		public void Clear()
		{
			this.W24Bit = false;
			this.W26Bit = false;
			this.W32Bit = false;
			this.W34Bit = false;
			this.W35Bit = false;
			this.W37Bit = false;
			this.W40Bit = false;
			this.W42Bit = false;
			this.W48Bit = false;
			this.W56Bit = false;
			this.W58Bit = false;
			this.Card_Invert_Bits = false;
		}

		/// <summary>
		/// Packs the flags from bit 63 downward in declaration order: W24Bit at bit 63 through
		/// Card_Invert_Bits at bit 52, with bits 0 to 51 always zero. For example, only W26Bit set
		/// gives 1UL &lt;&lt; 62, which is 0x4000000000000000.
		/// </summary>
		public ulong Encode()
		{
			return Convert.ToUInt64(this.W24Bit) << 63 | 
			Convert.ToUInt64(this.W26Bit) << 62 | 
			Convert.ToUInt64(this.W32Bit) << 61 | 
			Convert.ToUInt64(this.W34Bit) << 60 | 
			Convert.ToUInt64(this.W35Bit) << 59 | 
			Convert.ToUInt64(this.W37Bit) << 58 | 
			Convert.ToUInt64(this.W40Bit) << 57 | 
			Convert.ToUInt64(this.W42Bit) << 56 | 
			Convert.ToUInt64(this.W48Bit) << 55 | 
			Convert.ToUInt64(this.W56Bit) << 54 | 
			Convert.ToUInt64(this.W58Bit) << 53 | 
			Convert.ToUInt64(this.Card_Invert_Bits) << 52;
		}

		/// <summary>
		/// Reads each flag back from the same bit position Encode writes, so Decode(Encode())
		/// restores every flag; bits 0 to 51 of Value are ignored.
		/// </summary>
		public void Decode(ulong Value)
		{
			this.W24Bit = Convert.ToBoolean(Value >> 63 & 0x1UL);
			this.W26Bit = Convert.ToBoolean(Value >> 62 & 0x1UL);
			this.W32Bit = Convert.ToBoolean(Value >> 61 & 0x1UL);
			this.W34Bit = Convert.ToBoolean(Value >> 60 & 0x1UL);
			this.W35Bit = Convert.ToBoolean(Value >> 59 & 0x1UL);
			this.W37Bit = Convert.ToBoolean(Value >> 58 & 0x1UL);
			this.W40Bit = Convert.ToBoolean(Value >> 57 & 0x1UL);
			this.W42Bit = Convert.ToBoolean(Value >> 56 & 0x1UL);
			this.W48Bit = Convert.ToBoolean(Value >> 55 & 0x1UL);
			this.W56Bit = Convert.ToBoolean(Value >> 54 & 0x1UL);
			this.W58Bit = Convert.ToBoolean(Value >> 53 & 0x1UL);
			this.Card_Invert_Bits = Convert.ToBoolean(Value >> 52 & 0x1UL);
		}

		public override string ToString()
		{
			return "W24Bit: " + Convert.ToString(this.W24Bit) + ", W26Bit: " + Convert.ToString(this.W26Bit) + ", W32Bit: " + Convert.ToString(this.W32Bit) + ", W34Bit: " + Convert.ToString(this.W34Bit) + ", W35Bit: " + Convert.ToString(this.W35Bit) + ", W37Bit: " + Convert.ToString(this.W37Bit) + ", W40Bit: " + Convert.ToString(this.W40Bit) + ", W42Bit: " + Convert.ToString(this.W42Bit) + ", W48Bit: " + Convert.ToString(this.W48Bit) + ", W56Bit: " + Convert.ToString(this.W56Bit) + ", W58Bit: " + Convert.ToString(this.W58Bit) + ", Card_Invert_Bits: " + Convert.ToString(this.Card_Invert_Bits);
		}
	}

	[System.Runtime.InteropServices.Guid("B72313F9-8E89-461E-8482-3F0DE48C891F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ReaderWorkGroup
	{
		private uint AGroup_Id;
		private uint AParent_Group_Id;
		public ReaderWorkGroup() : base()
		{
			AGroup_Id = 0;
			AParent_Group_Id = 0;
		}

		public uint Group_Id
		{
			get
			{
				return AGroup_Id;
			}
			set
			{
				AGroup_Id = value;
			}
		}
		public uint Parent_Group_Id
		{
			get
			{
				return AParent_Group_Id;
			}
			set
			{
				AParent_Group_Id = value;
			}
		}

		/// <summary>
		/// Parent first, then the group, so parent 3 with group 7 prints "3-7".
		/// </summary>
		public override string ToString()
		{
			return AParent_Group_Id + "-" + AGroup_Id;
		}
	}

	[System.Runtime.InteropServices.Guid("6750D2CD-B7E2-497E-A1F0-3182BC3270DC")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ReaderRelays
	{
		/// <summary>
		/// Sixteen relay flags where element i stands for relay i+1.
		/// </summary>
		private bool[] ARelays;
		public ReaderRelays() : base()
		{

			ARelays = new bool[16];
		}

		/// <summary>
		/// RelayNum is 1-based; 0 or any value above 16 throws IndexOutOfRangeException.
		/// </summary>
		public bool this[int RelayNum]
		{
			get
			{
				return ARelays[RelayNum - 1];
			}
			set
			{
				ARelays[RelayNum - 1] = value;
			}
		}

		/// <summary>
		/// Always 16, the fixed array length.
		/// </summary>
		public int Count()
		{
			return ARelays.Length;
		}

		/// <summary>
		/// Walks from the last element to the first, doubling the result before adding each flag,
		/// so relay n ends up at bit n-1. For example, relays 1 and 3 set gives binary 101, which
		/// is 5.
		/// </summary>
		public ushort Encode()
		{
			ushort Result = 0;
			int i;
			for (i = ARelays.Length - 1; i >= 0; --i)
			{
				Result = (ushort)((Result * 2) | Convert.ToUInt16(ARelays[i]) & 1);
			}
			return Result;
		}

		/// <summary>
		/// Encode returns a ushort that widens implicitly to this uint parameter, so its output can
		/// be passed straight back in.
		/// </summary>
		public void Decode(uint Value)
		{
			byte i;
			for (i = 0; i < ARelays.Length; i++)
				ARelays[i] = Global.Bit_Al1(Value, i);
		}

		/// <summary>
		/// Lists set relays by 1-based number, such as "Relay1, Relay3"; Substring(2) removes the
		/// leading ", ", and no relays set gives an empty string.
		/// </summary>
		public override string ToString()
		{
			string Result = "";
			byte i;

			for (i = 0; i < ARelays.Length; i++)
			{
				if (ARelays[i])
					Result += ", Relay" + (i + 1);
			}
			if (Result.Length > 0)
				Result = Result.Substring(2);

			return Result;
		}
	}

	[System.Runtime.InteropServices.Guid("A6A0BAF8-9C06-4E1F-9361-3274F54AB76D")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class InterlockReaders
	{
		/// <summary>
		/// One flag per reader of the device, sized by Const.MAX_READER_CAPACITY; element i stands
		/// for reader i+1.
		/// </summary>
		private bool[] AReaders;
		public InterlockReaders() : base()
		{

			AReaders = new bool[Const.MAX_READER_CAPACITY];
		}

		/// <summary>
		/// ReaderNum is 1-based like the relay indexer.
		/// </summary>
		public bool this[int ReaderNum]
		{
			get
			{
				return AReaders[ReaderNum - 1];
			}
			set
			{
				AReaders[ReaderNum - 1] = value;
			}
		}

		public int Count()
		{
			return AReaders.Length;
		}

		/// <summary>
		/// Uses the same bit layout as ReaderRelays.Encode, with reader n at bit n-1.
		/// </summary>
		public ushort Encode()
		{
			ushort Result = 0;
			int i;
			for (i = AReaders.Length - 1; i >= 0; --i)
			{
				Result = (ushort)((Result * 2) | Convert.ToUInt16(AReaders[i]) & 1);
			}
			return Result;
		}

		public void Decode(uint Value)
		{
			byte i;

            for (i = 0; i < AReaders.Length; i++)
                AReaders[i] = Global.Bit_Al1(Value, i);
		}

		/// <summary>
		/// Produces text such as "Readers1, Readers2", or an empty string when no reader is set.
		/// </summary>
		public override string ToString()
		{
			string Result = "";
			byte i;

			for (i = 0; i < AReaders.Length; i++)
			{
				if (AReaders[i])
					Result += ", Readers" + (i + 1);
			}
			if (Result.Length > 0)
				Result = Result.Substring(2);

			return Result;
		}
	}

	[System.Runtime.InteropServices.Guid("8F1CD418-F833-4C0E-9F4A-AB77C3036BCB")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ReaderRelayDuration
	{
		private uint FRelay;
		private uint FLed_Ok;
		public ReaderRelayDuration()
		{
			FRelay = 100;
			FLed_Ok = 3000;
		}

		public uint Relay
		{
			get
			{
				return FRelay;
			}
			set
			{
				FRelay = value;
			}
		}
		public uint Led_Ok
		{
			get
			{
				return FLed_Ok;
			}
			set
			{
				FLed_Ok = value;
			}
		}
	}

	[System.Runtime.InteropServices.Guid("DCFFF1E2-6D03-4E37-8717-660100AFD55C")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ReaderSensors
	{

		#region "ReaderSensor sub-class"

		#region ReaderSensorSignal

		public enum ReaderSensorSignal
		{
			Low,
			High
		}

		#endregion

		#region ReaderSensorTaskState

		public enum ReaderSensorTaskState
		{
			rssDisable,
			rssDefault,
			rssInCounter,
			rssOutCounter,
			rssReadCard
		}

		#endregion

		#region ReaderSensor class

		[System.Runtime.InteropServices.Guid("36D1A7D5-3406-477A-9717-76A6558CCEA1")]
		[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
		public class ReaderSensor
		{
			private ReaderSensorTaskState FTaskState;
			private ReaderSensorSignal FActiveSignal;
			private bool FNoLog;

			public ReaderSensor() : base()
			{
				FTaskState = ReaderSensorTaskState.rssDefault;
				FActiveSignal = ReaderSensorSignal.Low;
				FNoLog = false;
			}

			public ReaderSensorTaskState TaskState
			{
				get
				{
					return FTaskState;
				}
				set
				{
					FTaskState = value;
				}
			}

			public ReaderSensorSignal ActiveSignal
			{
				get
				{
					return FActiveSignal;
				}
				set
				{
					FActiveSignal = value;
				}
			}
			public bool NoLog
			{
				get
				{
					return FNoLog;
				}
				set
				{
					FNoLog = value;
				}
			}

			public void SetValue(ReaderSensorTaskState ATaskState, ReaderSensorSignal AActiveSignal, bool ANoLog)
			{
				FTaskState = ATaskState;
				FActiveSignal = AActiveSignal;
				FNoLog = ANoLog;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Three independently configured sensors: Sensor1, Sensor2 and SensorE.
		/// </summary>
		private ReaderSensor FSensor1;
		private ReaderSensor FSensor2;
		private ReaderSensor FSensorE;

		public ReaderSensors() : base()
		{
			FSensor1 = new ReaderSensor();
			FSensor2 = new ReaderSensor();
			FSensorE = new ReaderSensor();
		}

		/// <summary>
		/// Packs the three NoLog flags into one byte: Sensor1 at bit 0, Sensor2 at bit 1 and
		/// SensorE at bit 2. For example, Sensor2 and SensorE set gives 6.
		/// </summary>
		public byte[] Encode_NoLogs()
		{
			byte[] Result = new byte[1];

			uint Sensor1_NoLogValue = Convert.ToUInt32(Sensor1.NoLog) & 0x1;
			uint Sensor2_NoLogValue = Convert.ToUInt32(Sensor2.NoLog) << 1 & 0x2;
			uint SensorE_NoLogValue = Convert.ToUInt32(SensorE.NoLog) << 2 & 0x4;

			Result[0] = Convert.ToByte(Sensor1_NoLogValue | Sensor2_NoLogValue | SensorE_NoLogValue);
			return Result;
		}

		/// <summary>
		/// Reads the same three bits Encode_NoLogs writes and ignores the rest; it goes through the
		/// properties, so a sensor replaced with null throws NullReferenceException here.
		/// </summary>
		public void Decode_NoLogs(uint NoLogs_Value)
		{
			Sensor1.NoLog = Convert.ToBoolean(NoLogs_Value & 0x1);
			Sensor2.NoLog = Convert.ToBoolean(NoLogs_Value >> 1 & 0x1);
			SensorE.NoLog = Convert.ToBoolean(NoLogs_Value >> 2 & 0x1);
		}

		public ReaderSensor Sensor1
		{
			get
			{
				return FSensor1;
			}
			set
			{
				FSensor1 = value;
			}
		}
		public ReaderSensor Sensor2
		{
			get
			{
				return FSensor2;
			}
			set
			{
				FSensor2 = value;
			}
		}
		public ReaderSensor SensorE
		{
			get
			{
				return FSensorE;
			}
			set
			{
				FSensorE = value;
			}
		}
	}

	[System.Runtime.InteropServices.Guid("62588446-B700-40EB-AFA9-2C5529797C64")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ReaderGDM
	{

		#region GDMInterlock

		public enum GDMInterlock
		{
			Interlock,
			Interlock_Half,
			InterLock_Group
		}

		#endregion

		private bool FEnable;
		private uint FDuration;
		private GDMInterlock FInterlock;

		public ReaderGDM() : base()
		{
			FEnable = false;
			FDuration = 5;
			FInterlock = GDMInterlock.Interlock;
		}

		public bool Enable
		{
			get
			{
				return FEnable;
			}
			set
			{
				FEnable = value;
			}
		}
		public uint Duration
		{
			get
			{
				return FDuration;
			}
			set
			{
				FDuration = value;
			}
		}
		public GDMInterlock Interlock
		{
			get
			{
				return FInterlock;
			}
			set
			{
				FInterlock = value;
			}
		}

	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("C4C6333A-5F91-4328-BD7D-4D60A51105FA")]
	public class ServiceDays
	{
		/// <summary>
		/// The field initializers already make every day true, and the constructor's Decode(255)
		/// sets them true again; bit 7 of 255 maps to no day.
		/// </summary>
		public bool Monday = true;
		public bool Tuesday = true;
		public bool Wednesday = true;
		public bool Thursday = true;
		public bool Friday = true;
		public bool Saturday = true;
		public bool Sunday = true;
		public ServiceDays() : base()
		{
			Decode(255);
		}

		/// <summary>
		/// Monday goes to bit 0 through Sunday at bit 6, so all days set gives 127, and Monday plus
		/// Friday gives 1 + 16 = 17.
		/// </summary>
		public byte Encode()
		{
			return (byte)(Convert.ToByte(Monday) | Convert.ToByte(Tuesday) << 1 | Convert.ToByte(Wednesday) << 2 | Convert.ToByte(Thursday) << 3 | Convert.ToByte(Friday) << 4 | Convert.ToByte(Saturday) << 5 | Convert.ToByte(Sunday) << 6);
		}

		/// <summary>
		/// Uses only bits 0 to 6 of Value, so 255 and 127 decode alike.
		/// </summary>
		public void Decode(byte Value)
		{
			Monday = Convert.ToBoolean(Value & 0x1);
			Tuesday = Convert.ToBoolean(Value >> 1 & 0x1);
			Wednesday = Convert.ToBoolean(Value >> 2 & 0x1);
			Thursday = Convert.ToBoolean(Value >> 3 & 0x1);
			Friday = Convert.ToBoolean(Value >> 4 & 0x1);
			Saturday = Convert.ToBoolean(Value >> 5 & 0x1);
			Sunday = Convert.ToBoolean(Value >> 6 & 0x1);
		}

		/// <summary>
		/// Lists the set days by their Turkish names in Monday-to-Sunday order, separated by ", ",
		/// and returns an empty string when no day is set.
		/// </summary>
		public override string ToString()
		{
			string Result = "";
			if (Monday)
				Result += ", Pazartesi";
			if (Tuesday)
				Result += ", Salı";
			if (Wednesday)
				Result += ", Çarsamba";
			if (Thursday)
				Result += ", Perşembe";
			if (Friday)
				Result += ", Cuma";
			if (Saturday)
				Result += ", Cumartesi";
			if (Sunday)
				Result += ", Pazar";
			if (Result != "")
				Result = Result.Substring(2);
			return Result;
		}
	}

	public enum ReaderCommonWorking
	{
		rcwDisable,
		rcwEnable,
		rcwReserved0,
		rcwReserved1
	}

	public enum ReaderPasswordUsageState
	{
		rpsNoUsage,
		rpsPasswordOnly,
		rpsCardAndPassword,
		rpsCardOrPassword
	}

	/// <summary>
	/// Bit flags whose values match the bit positions Encode_Led2_Signals and Decode_Led2_Signals
	/// use.
	/// </summary>
	public enum ReaderSignal
	{
		rsNone = 0,
		rsDoor_Forcibly_Opened = 0x1,
		rsDoor_Open_Remained = 0x2,
		rsCard_Error = 0x4
	}
}
}
