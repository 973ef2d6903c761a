/*
 * Serialises values as length-prefixed records in one growing byte array and reads them back in
 * the same order. Each Push appends a two-byte length and then the payload; the typed Push_
 * methods turn their value into bytes first. Pop reads from a separate Position cursor that starts
 * at 0. The typed Pop_ methods accept a record only when its length equals the expected size, and
 * otherwise return the supplied default.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("EC5E455E-CDB0-437E-A233-F9F2D6669C7D")]
    public class FIFOMini
    {
        public byte[] Buffer;
        int Position;

        /// <summary>
        /// A null or empty ABuffer gives an empty FIFO, and reading always starts at the first
        /// record.
        /// </summary>
        public FIFOMini(byte[] ABuffer)
        {
            Buffer = new byte[0];
            Position = 0;
            if (ABuffer != null && ABuffer.Length > 0)
                Global.AddBytes(ref Buffer, Global.GetBytes(ABuffer, 0, ABuffer.Length));
        }
        public int Size()
        {
            return Buffer.Length;
        }
        public void Clear()
        {
            Buffer = new byte[0];
            Position = 0;
        }
        public void Push(byte[] Bytes)
        {
            // The length header is written even for an empty payload, so a zero-length record
            // still takes two bytes and Pop returns 0 for it.
            Global.AddBytes(ref Buffer, Global.Sayisal_Veri(Bytes.Length, 2));
            if (Bytes.Length > 0)
                Global.AddBytes(ref Buffer, Bytes);
        }
        public void Push_String(string Str)
        {
            Push(Global.ToBytes(Str, true));
        }
        public void Push_UInt64(UInt64 Value)
        {
            Push(Global.Sayisal_Veri(Value, 8, false));
        }
        public void Push_UInt32(UInt32 Value)
        {
            Push(Global.Sayisal_Veri(Value, 4));
        }
        public void Push_UInt16(UInt16 Value)
        {
            Push(Global.Sayisal_Veri(Value, 2));
        }
        public void Push_Byte(byte Value)
        {
            Push(Global.Sayisal_Veri((short)Value, 1));
        }
        public void Push_Bool(bool Value)
        {
            Push(Global.Mantiksal_Veri(Value));
        }
        public UInt16 Pop(out byte[] Bytes)
        {
            UInt16 Length = 0;
            Bytes = new byte[0];
            // At least two bytes must remain for a header; otherwise nothing is consumed and 0 is
            // returned.
            if (Position + 1 < Size())
            {
                Length = (UInt16)Global.Veri_Sayisal(Buffer, Position, 2);
                Position += 2;
                if (Length > 0)
                {
                    // A header that claims more bytes than remain is clamped to what is left, so a
                    // truncated last record returns a short payload instead of throwing.
                    if (Position + Length > Size())
                        Length = (UInt16)(Size() - Position);
                    Global.AddBytes(ref Bytes, Global.GetBytes(Buffer, Position, Length));
                    Position += Length;
                }
            }
            return Length;
        }
        public string Pop_String(string Default_Value = "")
        {
            byte[] Bytes = new byte[0];
            // An empty record and a missing record both give Default_Value.
            if (Pop(out Bytes) > 0)
                return Global.ToString(Bytes);
            else
                return Default_Value;
        }
        public UInt64 Pop_UInt64(UInt64 Default_Value = 0)
        {
            byte[] Bytes = new byte[0];
            // Position has already moved past a record of the wrong size. A 4-byte record read
            // here therefore returns Default_Value, and the next Pop starts at the following
            // record.
            if (Pop(out Bytes) == 8)
                return Global.Veri_Sayisal(Bytes, 0, 8);
            else
                return Default_Value;
        }
        public UInt32 Pop_UInt32(UInt32 Default_Value = 0)
        {
            byte[] Bytes = new byte[0];
            if (Pop(out Bytes) == 4)
                return (UInt32)Global.Veri_Sayisal(Bytes, 0, 4);
            else
                return Default_Value;
        }
        public UInt16 Pop_UInt16(UInt16 Default_Value = 0)
        {
            byte[] Bytes = new byte[0];
            if (Pop(out Bytes) == 2)
                return (UInt16)Global.Veri_Sayisal(Bytes, 0, 2);
            else
                return Default_Value;
        }
        public byte Pop_Byte(byte Default_Value = 0)
        {
            byte[] Bytes = new byte[0];
            if (Pop(out Bytes) == 1)
                return Bytes[0];
            else
                return Default_Value;
        }
        public bool Pop_Bool(bool Default_Value = false)
        {
            byte[] Bytes = new byte[0];
            if (Pop(out Bytes) == 1)
                return Global.Veri_Mantiksal(Bytes, 0);
            else
                return Default_Value;
        }
    }
}
