/*
 * Public fields for two sensors and an exit input: a state flag for each, plus the last LogLib
 * event recorded for each. The flags start false and the events start as AccessSuccessful.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0DA5FA15-FAA3-4084-84F6-DA2C3F258FE1")]
    public class SensorInfo
    {
        public bool Sensor1;
        public bool Sensor2;
        public bool Exit;

        public LogLib.LogEvent Sensor1_Last_Event;
        public LogLib.LogEvent Sensor2_Last_Event;
        public LogLib.LogEvent Exit_Last_Event;

        public SensorInfo()
        {
            Sensor1 = false;
            Sensor2 = false;
            Exit = false;

            Sensor1_Last_Event = LogLib.LogEvent.AccessSuccessful;
            Sensor2_Last_Event = LogLib.LogEvent.AccessSuccessful;
            Exit_Last_Event = LogLib.LogEvent.AccessSuccessful;
        }
    }
}
