/*
 * Holds the settings for a message shown on a device (screen clearing, duration, background, icon,
 * text, and relay, LED and sound triggers) and packs them into one byte buffer with Encode.
 * Monitoring.Response sends that buffer with Response_Wait set to false.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C32841BC-F18C-4F1F-942D-5D3D22E5CCBE")]
    public class MessageInfo
    {
        /// <summary>
        /// All 32 bits set; this is the default for Background_Color.
        /// </summary>
        public const UInt32 TRANSPARENT = 0xFFFFFFFF;
        public Boolean Clear_Screen;
        public UInt32 Duration;
        public UInt32 Background_Color;
        public TFTIconInfo Icon;
        public TFTTextInfo Text;
        public TriggerInfo Trigger_Info;

        public MessageInfo()
        {
            Clear_Screen = true;
            Duration = 5;
            Background_Color = TRANSPARENT;
            Icon = new TFTIconInfo();
            Text = new TFTTextInfo();
            Trigger_Info = new TriggerInfo();
        }

        /// <summary>
        /// Pushes the fields onto a FIFOMini seeded with Global.Sayisal_Veri of PACK_VERSION_1000
        /// at width 4. The push order is the packet layout, so adding, removing or reordering a
        /// push shifts every later field.
        /// </summary>
        public Byte[] Encode(Boolean Response_Wait)
        {
            FIFOMini B = new FIFOMini(Global.Sayisal_Veri(Const.PACK_VERSION_1000, 4));

            B.Push_Byte(Convert.ToByte(Response_Wait));
            B.Push_Bool(Clear_Screen);
            B.Push_UInt32(Duration);
            B.Push_UInt32(Background_Color);

            // Icon
            B.Push_UInt16((UInt16)Icon.Icon);
            B.Push_UInt32(Icon.X);
            B.Push_UInt32(Icon.Y);

            // Text
            B.Push_String(Text.Msg);
            B.Push_UInt32(Text.X);
            B.Push_UInt32(Text.Y);
            B.Push_Byte((Byte)Text.Alignment);
            B.Push_UInt32(Text.Font_Size);
            B.Push_UInt32(Text.Font_Color);
            B.Push_UInt32(Text.Background_Color);
            B.Push_Bool(Text.Transparent);

            // Trigger
            B.Push_UInt32(Trigger_Info.Relay_Duration);
            B.Push_UInt32(Trigger_Info.Led_Ok_Duration);
            B.Push_UInt16(Trigger_Info.Encode_Relays());
            B.Push_UInt16(Trigger_Info.Reader_Num);
            B.Push_UInt16((UInt16)Trigger_Info.Sound_Type);

            return B.Buffer;
        }
    }
}
