/*
 * Settings for one trigger: two durations, a relay flag array starting with sixteen entries, a
 * reader number and a sound type. Encode_Relays packs the relay flags into a single mask.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9C0DDDB1-2B80-45FF-B3A6-7FFE1FBBC271")]
    public class TriggerInfo
    {
            public uint Relay_Duration;
            public uint Led_Ok_Duration;
            public Boolean[] Relays;
            public UInt16 Reader_Num;
            public SoundType Sound_Type;

            public TriggerInfo()
            {
                Relay_Duration = 1000;
                Led_Ok_Duration = 3000;
                Reader_Num = 1;
                Sound_Type = SoundType.CardOk;
                Relays = new Boolean[16];
                for (int i = 0; i < Relays.Length; i++)
                    Relays[i] = false;
            }

            public UInt16 Encode_Relays()
            {
                UInt16 RUInt16 = 0;

                // Walks from the last relay down, shifting before each OR, so Relays[0] lands in
                // bit 0 and Relays[15] in bit 15; with relays 0 and 2 on, the result is 0x0005.
                for (int i = Relays.Length - 1; i > -1; i--)
                {
                    RUInt16 <<= 1;
                    RUInt16 |= Convert.ToUInt16(Relays[i]);
                }

                return RUInt16;
            }

    }
}
