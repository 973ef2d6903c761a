/*
 * Public fields describing one text item: message, position, alignment, font size, font and
 * background colors, and a transparency flag.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("95E3FAB9-0C29-4AF6-B444-C5C26558D565")]
    public class TFTTextInfo
    {
        /// <summary>
        /// 4294967295 is uint.MaxValue (0xFFFFFFFF). It is the default Background_Color and is set
        /// independently of the Transparent flag, which starts false.
        /// </summary>
        public const uint TRANSPARENT = 4294967295;
        public String Msg;
        public uint X;
        public uint Y;
        public TFTTextAlignment Alignment;
        public uint Font_Size;
        public uint Font_Color;
        public uint Background_Color;
        public bool Transparent;

        public TFTTextInfo()
        {
            Msg = "";
            X = 0;
            Y = 0;
            Alignment = TFTTextAlignment.Left;
            Font_Size = 28;
            Font_Color = 0;
            Background_Color = TRANSPARENT;
            Transparent = false;
        }
    }
}
