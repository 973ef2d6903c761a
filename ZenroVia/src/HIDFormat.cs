/*
 * Converts between a facility code plus card number and a 32-bit card value. It adds or strips two
 * parity bits and applies the byte rearrangement from Global.Baytlari_Bastan_Sona_Ters_Cevir.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("4D0302A5-F721-456F-99F9-B3280DC6A588")]
    public class HIDFormat
    {
        /// <summary>
        /// Adds the values Global.Bit_Al returns for bits Ilk_Bit through Son_Bit, both inclusive,
        /// and keeps the lowest bit of the sum.
        /// </summary>
        private byte HID26bit_Parity_Calculate(UInt32 Fac_Card_Num, byte Ilk_Bit, byte Son_Bit)
        {
            byte Result = 0;

            while (Ilk_Bit <= Son_Bit)
                Result += Global.Bit_Al(Fac_Card_Num, Ilk_Bit++);
            return (byte)(Result & 0x01);
        }
        public UInt32 ConvertToMifare32bit(byte Fac, UInt16 Card_Num)
        {
            UInt32 Number;
            byte ilkByte;
            byte sonByte;
            byte[] bytes;

            // Fac fills bits 16–23 and Card_Num bits 0–15, so Fac 1 with Card_Num 1 gives
            // 0x010001. The left shift below moves everything up one bit, which puts the parity of
            // bits 12–23 at bit 25 and frees bit 0 for the inverted parity of bits 0–11.
            Number = ((uint)Fac << 16) + Card_Num;
            ilkByte = HID26bit_Parity_Calculate(Number, 12, 23);
            sonByte = HID26bit_Parity_Calculate(Number, 0, 11);
            if (sonByte == 0)
                sonByte = 1;
            else
                sonByte = 0;
            Number = Number | ((uint)ilkByte << 24);
            Number = (Number << 1);
            Number = Number | sonByte;
            bytes = Global.Baytlari_Bastan_Sona_Ters_Cevir(Number);
            Number = ((uint)bytes[3] << 24) + ((uint)bytes[2] << 16) + ((uint)bytes[1] << 8) + bytes[0];

            return Number;
        }
        public void ConvertToHID26bit(UInt32 MIFARE_Card_Num, ref byte HID_Fac, ref UInt16 HID_Card_Num)
        {
            byte[] bytes;

            bytes = Global.Baytlari_Bastan_Sona_Ters_Cevir(MIFARE_Card_Num);
            MIFARE_Card_Num = ((uint)bytes[3] << 24) + ((uint)bytes[2] << 16) + ((uint)bytes[1] << 8) + bytes[0];
            // Dropping bit 0 and masking with 0xFF after the 16-bit shift discards both parity
            // bits without checking them.
            MIFARE_Card_Num = MIFARE_Card_Num >> 1;
            HID_Fac = (byte)((MIFARE_Card_Num >> 16) & 0xFF);
            HID_Card_Num = (UInt16)MIFARE_Card_Num;
        }
    }
}
