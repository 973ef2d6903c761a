/*
 * Holds six panel-wide input flags and a fixed list of per-reader SensorInfo objects, which are
 * built once in the constructor and reached only through the read-only indexer. Clear sets the
 * flags and each reader's Sensor1, Sensor2 and Exit back to false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    /// <summary>
    /// AutoDual with a fixed Guid gives COM clients a stable class identity, so changing the Guid
    /// breaks existing registrations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E416696A-09E4-4177-A1E2-E3E76446A603")]
    public class SensorSignals
    {
        public bool EmergencyExit;
        public bool Fire;
        public bool Alarm;
        public bool TamperSwitch;
        public bool ExtraSensor1;
        public bool ExtraSensor2;
        /// <summary>
        /// Always holds 16 readers. The indexer throws outside 0..15.
        /// </summary>
        List<SensorInfo> Readers;

        public SensorSignals()
        {
            this.Readers = new List<SensorInfo>();

            // The list is filled only here; the indexer and Clear rely on its count never changing
            // afterwards.
            for(int i=0;i<Const.MAX_READER_CAPACITY;i++)
                this.Readers.Add(new SensorInfo());

            Clear();
        }

        public SensorInfo this[int Index]
        {
            // Returns the shared SensorInfo object itself, so callers change a reader's fields in
            // place; there is no setter to replace it.
            get { return this.Readers[Index]; }
        }

        /// <summary>
        /// Resets only the input flags; the *_Last_Event values of each reader are kept.
        /// </summary>
        public void Clear()
        {
            EmergencyExit = false;
            Fire = false;
            Alarm = false;
            TamperSwitch = false;
            ExtraSensor1 = false;
            ExtraSensor2 = false;

            for (int i = 0; i < this.Readers.Count(); i++)
            {
                this.Readers[i].Sensor1 = false;
                this.Readers[i].Sensor2 = false;
                this.Readers[i].Exit = false;
            }
        }
    }
}
