/*
 * Models what local sensors do and which relays they switch. LocalSensorRelay pairs an enable flag
 * and a duration with a Reader.ReaderRelays set built from a numeric mask. LocalSensorRelays
 * groups three of these for emergency, fire and alarm, and LocalSensorRelays_Old keeps the same
 * three relay sets and durations as separate properties. LocalSensorSettings stores a task and an
 * active signal level for six sensors, converts them to and from bytes, and owns a
 * LocalSensorRelays that its Encode and Decode leave out. Each Assign and relay setter copies
 * state into existing ReaderRelays objects through an Encode and Decode round trip.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    /// <summary>
    /// One sensor's relay response: whether it is enabled, which relays switch and for how long.
    /// This code does not fix the unit of Relay_Duration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("FA96A2A9-9971-42E0-B35E-DFA61C0CA1BA")]
    public class LocalSensorRelay
    {
        public bool Enabled;
        public Reader.ReaderRelays Relays;
        public UInt32 Relay_Duration;

        /// <summary>
        /// ReaderRelays.Decode unpacks the Relays mask, so the ReaderRelays object is created first
        /// to give Decode a target.
        /// </summary>
        public LocalSensorRelay(bool Enabled, UInt32 Relays, UInt32 Relay_Duration)
        {
            this.Relays = new Reader.ReaderRelays();
            this.Enabled = Enabled;
            this.Relay_Duration = Relay_Duration;
            this.Relays.Decode(Relays);
        }
        /// <summary>
        /// The Encode and Decode round trip copies the relay state but keeps this object's own
        /// ReaderRelays, so the two objects do not share one relay instance.
        /// </summary>
        public void Assign(LocalSensorRelay ALocalSensorRelay)
        {
            Enabled = ALocalSensorRelay.Enabled;
            Relay_Duration = ALocalSensorRelay.Relay_Duration;
            Relays.Decode(ALocalSensorRelay.Relays.Encode());
        }
        public override string ToString()
        {
            // Relays.ToString supplies the middle part of the text.
            return "Enabled: " + Enabled.ToString() + ", " + Relays.ToString() + ", Relay_Duration: " + Relay_Duration.ToString();
        }
    }

    /// <summary>
    /// Holds the relay response for three sensors. The three instances are created once, and Assign
    /// updates them in place.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("3AE43026-6BE3-4740-8E13-CB0EC9E8D6E9")]
    public class LocalSensorRelays
    {
        public LocalSensorRelay Emergency;
        public LocalSensorRelay Fire;
        public LocalSensorRelay Alarm;
        public LocalSensorRelays()
        {
            // Emergency and fire start enabled with mask 0xFFFF and duration 300000. Alarm starts
            // enabled with mask 0 and duration 60000.
            Emergency = new LocalSensorRelay(true, 0xFFFF, 300000);
            Fire = new LocalSensorRelay(true, 0xFFFF, 300000);
            Alarm = new LocalSensorRelay(true, 0, 60000);
        }
        public void Assign(LocalSensorRelays Local_Sensor_Relays)
        {
            Emergency.Assign(Local_Sensor_Relays.Emergency);
            Fire.Assign(Local_Sensor_Relays.Fire);
            Alarm.Assign(Local_Sensor_Relays.Alarm);
        }
    }

    /// <summary>
    /// Uses the same defaults as LocalSensorRelays, but keeps the relay sets and durations as
    /// separate properties and has no enable flags.
    /// </summary>
    public class LocalSensorRelays_Old
    {
        private Reader.ReaderRelays prvFire;
        private Reader.ReaderRelays prvEmergency;
        private Reader.ReaderRelays prvAlarm;
        private UInt32 prvFire_Relay_Duration;
        private UInt32 prvEmergency_Relay_Duration;
        private UInt32 prvAlarm_Relay_Duration;
        public LocalSensorRelays_Old()
        {
            prvFire = new Reader.ReaderRelays();
            prvEmergency = new Reader.ReaderRelays();
            prvAlarm = new Reader.ReaderRelays();
            prvFire.Decode(0xFFFF);
            prvEmergency.Decode(0xFFFF);
            prvAlarm.Decode(0);
            prvFire_Relay_Duration = 300000;
            prvEmergency_Relay_Duration = 300000;
            prvAlarm_Relay_Duration = 60000;
        }
        /// <summary>
        /// The getter returns the live object, so changes made through it alter this instance. The
        /// setter copies the value's state into the stored object, and a null value throws.
        /// </summary>
        public Reader.ReaderRelays Fire
        {
            set { prvFire.Decode(value.Encode()); }
            get { return prvFire; }
        }
        public Reader.ReaderRelays Emergency
        {
            set { prvEmergency.Decode(value.Encode()); }
            get { return prvEmergency; }
        }
        public Reader.ReaderRelays Alarm
        {
            set { prvAlarm.Decode(value.Encode()); }
            get { return prvAlarm; }
        }
        public UInt32 Fire_Relay_Duration
        {
            set { prvFire_Relay_Duration = value; }
            get { return prvFire_Relay_Duration; }
        }
        public UInt32 Emergency_Relay_Duration
        {
            set { prvEmergency_Relay_Duration = value; }
            get { return prvEmergency_Relay_Duration; }
        }
        public UInt32 Alarm_Relay_Duration
        {
            set { prvAlarm_Relay_Duration = value; }
            get { return prvAlarm_Relay_Duration; }
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("6F1DFD70-90E2-417A-AB37-3A3FD38D898A")]
    public class LocalSensorSettings
    {
        /// <summary>
        /// Each member's position is the byte that Encode writes and Decode reads, so inserting a
        /// member in the middle changes the meaning of stored data.
        /// </summary>
        public enum LocalSensorWorkingTask { Disable, Enable };
        public enum EmergencyExitSensorWorkingTask { Disable, ContinuousTrigger, TriggerWithSignal };
        public enum FireSensorWorkingTask { Disable, ContinuousTrigger, TriggerWithSignal };
        public enum TamperSensorWorkingTask { Disable, TamperSwitch, ContinuousBlock, BlockWithSignal, RotativeSignal };

        /// <summary>
        /// These public fields and the properties below read and write the same storage.
        /// </summary>
        public EmergencyExitSensorWorkingTask FSensorE_Task;
        public FireSensorWorkingTask FSensorF_Task;
        public LocalSensorWorkingTask FSensorA_Task;
        public TamperSensorWorkingTask FSensorT_Task;
        public LocalSensorWorkingTask FSensor1_Task;
        public LocalSensorWorkingTask FSensor2_Task;
        public Reader.ReaderSensors.ReaderSensorSignal FSensorE_Signal;
        public Reader.ReaderSensors.ReaderSensorSignal FSensorF_Signal;
        public Reader.ReaderSensors.ReaderSensorSignal FSensorA_Signal;
        public Reader.ReaderSensors.ReaderSensorSignal FSensorT_Signal;
        public Reader.ReaderSensors.ReaderSensorSignal FSensor1_Signal;
        public Reader.ReaderSensors.ReaderSensorSignal FSensor2_Signal;
        private LocalSensorRelays FTriggered_Relays;
        public LocalSensorSettings()
        {
            FSensorE_Task = EmergencyExitSensorWorkingTask.ContinuousTrigger;
            FSensorF_Task = FireSensorWorkingTask.ContinuousTrigger;
            FSensorA_Task = LocalSensorWorkingTask.Enable;
            FSensorT_Task = TamperSensorWorkingTask.TamperSwitch;
            FSensor1_Task = LocalSensorWorkingTask.Enable;
            FSensor2_Task = LocalSensorWorkingTask.Enable;
            FSensorE_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FSensorF_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FSensorA_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FSensorT_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FSensor1_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FSensor2_Signal = Reader.ReaderSensors.ReaderSensorSignal.Low;
            FTriggered_Relays = new LocalSensorRelays();
        }
        /// <summary>
        /// Writes the six tasks first and then the six signals as one byte each, in the order
        /// Decode reads them. Triggered_Relays is not written.
        /// </summary>
        public byte[] Encode()
        {
            byte[] d = new byte[0];

            // Convert.ToByte on an enum takes its underlying number; these enums stay well below
            // 256.
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensorE_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensorF_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensorA_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensorT_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensor1_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri(Convert.ToByte(FSensor2_Task)));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensorE_Signal, 1));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensorF_Signal, 1));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensorA_Signal, 1));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensorT_Signal, 1));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensor1_Signal, 1));
            Global.AddBytes(ref d, Global.Sayisal_Veri((short)FSensor2_Signal, 1));

            return d;
        }
        /// <summary>
        /// Reads twelve single bytes at fixed offsets: tasks at 0–5 and signals at 6–11. Enum casts
        /// are unchecked, so an unknown byte is stored as an unnamed enum value rather than
        /// rejected. Triggered_Relays is left as it was.
        /// </summary>
        public void Decode(byte[] Value)
        {
            FSensorE_Task = (EmergencyExitSensorWorkingTask)Global.Veri_Sayisal(Value, 0, 1);
            FSensorF_Task = (FireSensorWorkingTask)Global.Veri_Sayisal(Value, 1, 1);
            FSensorA_Task = (LocalSensorWorkingTask)Global.Veri_Sayisal(Value, 2, 1);
            FSensorT_Task = (TamperSensorWorkingTask)Global.Veri_Sayisal(Value, 3, 1);
            FSensor1_Task = (LocalSensorWorkingTask)Global.Veri_Sayisal(Value, 4, 1);
            FSensor2_Task = (LocalSensorWorkingTask)Global.Veri_Sayisal(Value, 5, 1);
            FSensorE_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 6, 1);
            FSensorF_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 7, 1);
            FSensorA_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 8, 1);
            FSensorT_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 9, 1);
            FSensor1_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 10, 1);
            FSensor2_Signal = (Reader.ReaderSensors.ReaderSensorSignal)Global.Veri_Sayisal(Value, 11, 1);
        }
        public EmergencyExitSensorWorkingTask EmergencyExitSensor_Task
        {
            set { FSensorE_Task = value; }
            get { return FSensorE_Task; }
        }
        public FireSensorWorkingTask FireSensor_Task
        {
            set { FSensorF_Task = value; }
            get { return FSensorF_Task; }
        }
        public LocalSensorWorkingTask AlarmSensor_Task
        {
            set { FSensorA_Task = value; }
            get { return FSensorA_Task; }
        }
        public TamperSensorWorkingTask TamperSensor_Task
        {
            set { FSensorT_Task = value; }
            get { return FSensorT_Task; }
        }
        public LocalSensorWorkingTask Sensor1_Task
        {
            set { FSensor1_Task = value; }
            get { return FSensor1_Task; }
        }
        public LocalSensorWorkingTask Sensor2_Task
        {
            set { FSensor2_Task = value; }
            get { return FSensor2_Task; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal EmergencyExit_ActiveSignal
        {
            set { FSensorE_Signal = value; }
            get { return FSensorE_Signal; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal FireSensor_ActiveSignal
        {
            set { FSensorF_Signal = value; }
            get { return FSensorF_Signal; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal AlarmSensor_ActiveSignal
        {
            set { FSensorA_Signal = value; }
            get { return FSensorA_Signal; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal TamperSensor_ActiveSignal
        {
            set { FSensorT_Signal = value; }
            get { return FSensorT_Signal; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal Sensor1_ActiveSignal
        {
            set { FSensor1_Signal = value; }
            get { return FSensor1_Signal; }
        }
        public Reader.ReaderSensors.ReaderSensorSignal Sensor2_ActiveSignal
        {
            set { FSensor2_Signal = value; }
            get { return FSensor2_Signal; }
        }
        /// <summary>
        /// Returns the LocalSensorRelays created in the constructor. Callers change relays through
        /// it or through its Assign.
        /// </summary>
        public LocalSensorRelays Triggered_Relays
        {
            get { return FTriggered_Relays; }
            set { }
        }
    }
}
