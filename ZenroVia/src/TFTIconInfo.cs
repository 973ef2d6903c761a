/*
 * One icon type and its X and Y position as public fields, starting as IconType.None at 0, 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("845BC872-52E0-4D85-BE9D-419E341DD11A")]
    public class TFTIconInfo
    {
        public IconType Icon;
        public uint X;
        public uint Y;
        
        public TFTIconInfo()
        {
            Icon = IconType.None;
            X = 0;
            Y = 0;
        }
    }
}
