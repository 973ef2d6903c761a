/*
 * Static helpers that turn numbers, text, dates and bit fields into Byte arrays and hex strings
 * and back, plus helpers that slice, copy, grow and shrink Byte arrays. Readers such as
 * Veri_Sayisal and its Veri_Int and Veri_Tarihsel wrappers build values byte by byte. Writers such
 * as Sayisal_Veri, Tarihsel_Veri and Saatsel_Veri produce the matching layouts. The array editors
 * SetLength, DeleteBytes, AddBytes and AddByte replace the caller's array through a ref parameter
 * rather than resizing in place. They rest on GetBytes and CopyBytes, whose array overloads stop
 * at array ends instead of throwing. Every member is static and no state is shared.
 */
using System;
using System.Linq;

namespace ZenroVia
{
    public class Global
    {
        /// <summary>
        /// Convert.ToChar(Byte) gives the char whose code equals the byte, so 65 becomes "A".
        /// </summary>
        static public string Chr(Byte Ordinal)
        {
            return Convert.ToChar(Ordinal).ToString();
        }

        /// <summary>
        /// Trims, then forces the text to exactly Miktar characters: longer text is cut from the
        /// right and shorter text is padded on the right with Dolgu, so ("ab", 4, '0') gives
        /// "ab00".
        /// </summary>
        static public string Sola_Yasla(string Veri, int Miktar, char Dolgu)
        {
            Veri = Veri.Trim();

            return Miktar < Veri.Length ? Veri.Substring(0, Miktar) : Veri + new string(Dolgu, Miktar - Veri.Length);
        }

        /// <summary>
        /// Fills up to four bytes from the dot-separated parts in order, ignoring extra parts and
        /// leaving missing ones 0, so "1.2.3" gives {1, 2, 3, 0}; a part that is not a number from
        /// 0 to 255 makes Convert.ToByte throw.
        /// </summary>
        static public Byte[] FromIP(string IPAddr)
        {
            Byte[] Cevab = new Byte[4];
            string[] Splited;

            Splited = IPAddr.Trim().Split('.');
            for (int i = 0; i < Splited.Length; i++)
                if (i < Cevab.Length)
                    Cevab[i] = Convert.ToByte(Splited[i].Trim());

            return Cevab;
        }

        /// <summary>
        /// Same as Sola_Yasla but pads on the left, so ("ab", 4, '0') gives "00ab"; Get_Small_Year
        /// relies on this zero padding.
        /// </summary>
        static public string Saga_Yasla(string Veri, int Miktar, char Dolgu)
        {
            Veri = Veri.Trim();

            return Miktar < Veri.Length ? Veri.Substring(0, Miktar) : new string(Dolgu, Miktar - Veri.Length) + Veri;
        }

        /// <summary>
        /// Pads the year to four digits and keeps the last two, so 305 becomes "0305" and then 5;
        /// Tarihsel_Veri stores this value and Veri_Tarihsel adds 2000 when reading it back.
        /// </summary>
        static public Byte Get_Small_Year(int Year)
        {
            return Convert.ToByte(Saga_Yasla(Year.ToString(), 4, '0').Trim().Substring(2));
        }

        static public string ToHexItem(Byte Sayi)
        {
            char RHEX;

            // Maps 0-9 to '0'-'9' (48 is the code of '0') and 10-15 to 'A'-'F' (10 + 55 = 65, the
            // code of 'A'); any larger value yields "x".
            if (Sayi >= 0 && Sayi <= 9)
                RHEX = (char)(Sayi + 48);
            else if (Sayi >= 10 && Sayi <= 15)
                RHEX = (char)(Sayi + 55);
            else
            {
                return "x";
            }

            return RHEX.ToString();
        }

        static public string DecToHex(Byte Dec)
        {
            // Splits the byte into its high and low nibble, so 171 gives 10 and 11 and the result
            // "AB"; the output is always two uppercase digits.
            return ToHexItem(Convert.ToByte(Dec / 16)) + ToHexItem(Convert.ToByte(Dec % 16));
        }

        static public string Dec32ToHex(uint Dec)
        {
            // Emits the four bytes from most to least significant as eight digits, so 0x1A2B gives
            // "00001A2B".
            return DecToHex((byte)(Dec >> 24)) + DecToHex((byte)(Dec >> 16)) + DecToHex((byte)(Dec >> 8)) + DecToHex((byte)(Dec));
        }

        static public string Dec64ToHex(ulong Number, int Digit)
        {
            // The standard "X" format with a digit count pads with zeros to at least Digit
            // uppercase digits and never truncates longer values.
            return Number.ToString("X" + Digit.ToString());
        }

        static public string Dec32ToHex(uint Number, int Digit)
        {
            return Number.ToString("X" + Digit.ToString());
        }

        static public ulong HexToDec64(string Hex_Number)
        {
            // NumberStyles.HexNumber accepts hex digits with optional surrounding white space but
            // no "0x" prefix; invalid text throws FormatException and a value too large for the
            // type throws OverflowException.
            return ulong.Parse(Hex_Number, System.Globalization.NumberStyles.HexNumber);
        }

        static public uint HexToDec32(string Hex_Number)
        {
            return uint.Parse(Hex_Number, System.Globalization.NumberStyles.HexNumber);
        }

        static public Byte HexToByte(string Hex_Number)
        {
            return Byte.Parse(Hex_Number, System.Globalization.NumberStyles.HexNumber);
        }

        static public Byte[] BinaryToBytes(Byte[] Bin)
        {
            Byte MByte = 0;
            int DByte = 0, Eksik;


            // Bin holds one character code per bit, where '1' is set and anything else is clear. A
            // length that is not a multiple of 8 is extended with zero bytes, which count as 0
            // bits. SetLength replaces only this local reference, so the caller's array is
            // unchanged.
            Eksik = Bin.Length % 8;

            if (Eksik > 0)
                SetLength(ref Bin, Bin.Length + (8 - Eksik));

            Byte[] Veri = new Byte[Bin.Length / 8];

            for (int i = 0; i < Bin.Length; i++)
            {
                // Bits are shifted in most significant first and a byte is stored after every
                // eighth bit, so "101" padded to "10100000" yields 0xA0.
                MByte <<= 1;
                if (Bin[i] == Convert.ToByte('1'))
                    MByte |= 1;

                if ((i + 1) % 8 == 0)
                {
                    Veri[DByte++] = MByte;
                    MByte = 0;
                }
            }

            return Veri;
        }

        static public string HexToString(string Hex_Str)
        {
            string RHex = "";
            int i,j;

            // An odd-length string gets a leading zero so every chunk has two digits, for example
            // "7" becomes "07"; after this the length is even, so j is always 2.
            if (Hex_Str.Length % 2 > 0) Hex_Str = "0" + Hex_Str;

            for (i = 0; i < Hex_Str.Length; i+=2)
            {
                j = Hex_Str.Length - i;
                if (j >= 2) j = 2;
                // Each digit pair becomes one char whose code is that byte value.
                RHex += Chr(HexToByte(Hex_Str.Substring(i, j)));
            }

            return RHex;
        }

        static public Byte[] HexToBytes(string Hex_Str)
        {
            int ByteNo = 0;
            int i,j;

            // Uses the same padding as HexToString, so "ABC" becomes "0ABC" and yields {0x0A,
            // 0xBC}, one byte per digit pair.
            if (Hex_Str.Length % 2 > 0) Hex_Str = "0" + Hex_Str;

            Byte[] RHex = new Byte[Hex_Str.Length/2];

            for (i=0;i<Hex_Str.Length;i+=2)
            {
                j = Hex_Str.Length - i;
                if (j >= 2) j = 2;
                RHex[ByteNo++] = HexToByte(Hex_Str.Substring(i, j));
            }

            return RHex;
        }

        static public string ToHex(string Str)
        {
            string Result = "";

            // Each char is cast to a byte before formatting, so every character contributes
            // exactly two hex digits.
            for (int i = 0; i < Str.Length; i++)
                Result += DecToHex((byte)(Str[i]));

            return Result;
        }

        static public string ToHex(Byte[] Bytes)
        {
            string Result = "";

            for (int i = 0; i < Bytes.Length; i++)
                Result += DecToHex(Bytes[i]);

            return Result;
        }

        static public Byte Bit_Al(ulong Veri, Byte Bit_Poz)
        {
            ulong No;

            // Bit_Poz 0 is the least significant bit; the Byte result of 0 or 1 can be ORed
            // straight into a byte, as Bayt_Al_Ters_Cevir does.
            No = (ulong)1 << Bit_Poz;

            if ((No & Veri) > 0) return 1;

            return 0;
        }

        static public Boolean Bit_Al1(ulong Veri, Byte Bit_Poz)
        {
            ulong No;

            No = (ulong)1 << Bit_Poz;

            if ((No & Veri) > 0) return true;

            return false;
        }

        static public Byte Bit_Al8(Byte Veri, Byte Ilk_Bit, Byte Son_Bit)
        {
            // Extracts bits Ilk_Bit through Son_Bit inclusive, moved down to bit 0. The left shift
            // puts Son_Bit at bit 7 and the Byte cast drops everything above it; the right shift
            // then brings Ilk_Bit to bit 0. For 0xB4 (10110100), bits 2 to 5: 0xB4 << 2 is 0x2D0,
            // cast to 0xD0, and >> 4 gives 13 (1101).
            return Convert.ToByte((Byte)(Veri << (7-Son_Bit)) >> (Ilk_Bit+7-Son_Bit));
        }

        static public ulong Bit_Al64(ulong Veri, Byte Ilk_Bit, Byte Son_Bit)
        {
            // Same technique on 64 bits, where shifting left by 63 - Son_Bit discards the higher
            // bits without a cast; Ilk_Bit 8 and Son_Bit 15 return the second-lowest byte.
            return (Veri << (63 - Son_Bit)) >> (Ilk_Bit + 63 - Son_Bit);
        }

        static public Byte Bayt_Al(uint Value, Byte Bayt_Poz)
        {
            // Byte 0 is the least significant and the position becomes a bit offset, so for
            // 0x11223344 position 1 covers bits 8 to 15 and returns 0x33.
            Bayt_Poz *= 8;

            return Convert.ToByte(Bit_Al64(Value, Bayt_Poz, (Byte)(Bayt_Poz + 7)));
        }

        static public Byte Bayt_Al_Ters_Cevir(uint Value, Byte Bayt_Poz)
        {
            Byte Cevap = 0;
            Byte Veri;

            Veri = Bayt_Al(Value, Bayt_Poz);

            // Reads bits from 0 upward while shifting the result left, which reverses the bit
            // order: bit 0 ends at bit 7, so a byte of 0x01 returns 0x80.
            for (Byte i = 0; i < 8; i++)
            {
                Cevap <<= 1;
                Cevap |= Bit_Al(Veri, i);
            }

            return Cevap;
        }

        static public Byte[] Baytlari_Bastan_Sona_Ters_Cevir(uint Value)
        {
            Byte Sayac;
            Byte[] Cevap = new Byte[4];

            Sayac = 3;
            // Byte 0, the least significant, goes to index 3, so 0x11223344 becomes {0x11, 0x22,
            // 0x33, 0x44}, most significant first.
            for (Byte i = 0; i < Cevap.Length; i++)
                Cevap[Sayac--] = Bayt_Al(Value, i);

            return Cevap;
        }

        static public char Get_CR()
        {
            return (char)13;
        }

        static public string Get_CRLF()
        {
            return "\r\n";
        }

        static public char TürkChar(Byte B)
        {
            // Maps six specific byte codes to Turkish letters; every other byte passes through as
            // the char with the same code. TürkByte is the reverse mapping.
            switch (B)
            {
                case 0xd0: return 'Ğ';
                case 0xf0: return 'ğ';
                case 0xde: return 'Ş';
                case 0xfe: return 'ş';
                case 0xdd: return 'İ';
                case 0xfd: return 'ı';
            }

            return (char)B;
        }

        static public Byte TürkByte(char C)
        {
            int No;

            No = Convert.ToInt32(C);

            // Codes up to 255 pass through unchanged, so a char whose own code is 0xD0 also gives
            // 0xD0 and reads back through TürkChar as 'Ğ'. Above 255 only the six letters handled
            // by TürkChar are mapped back ('Ğ' is 286, for example), and every other char becomes
            // 32, a space.
            if (No > 255)
                switch (No)
                {
                    case 286: No = 0xd0; break;
                    case 287: No = 0xf0; break;
                    case 350: No = 0xde; break;
                    case 351: No = 0xfe; break;
                    case 304: No = 0xdd; break;
                    case 305: No = 0xfd; break;
                    default:
                        No = 32;
                        break;
                }

            return (Byte)No;
        }

        // ToString()
        static public unsafe string ToString(Byte* Bytes, int Count)
        {
            // Widens each of the first Count bytes to the char with the same code; the pointer is
            // not bounded, so Count must stay within the caller's buffer.
            string Result = "";

            for (int i = 0; i < Count; i++)
                Result += ((char)Bytes[i]).ToString();

            return Result;
        }

        static public string ToString(Byte[] Bytes, int Count)
        {
            // Count must not exceed Bytes.Length, or the indexing throws IndexOutOfRangeException.
            string Result = "";

            for (int i = 0; i < Count; i++)
                Result += ((char)Bytes[i]).ToString();

            return Result;
        }

        static public string ToString(Byte[] Bytes)
        {
            return ToString(Bytes, Bytes.Length);
        }

        static public string ToString(Byte[] Bytes, int Count, Boolean Türkçe_Karekter_Ayarla)
        {
            string S = "";

            // With Türkçe_Karekter_Ayarla set, bytes go through TürkChar so the six mapped codes
            // become Turkish letters; otherwise each byte becomes the char with the same code.
            for (int i = 0; i < Count; i++)
                S += (Türkçe_Karekter_Ayarla ? TürkChar(Bytes[i]) : (char)Bytes[i]).ToString();

            return S;
        }

        static public string ToString(Byte[] Bytes, Boolean Türkçe_Karekter_Ayarla)
        {
            return ToString(Bytes, Bytes.Length, Türkçe_Karekter_Ayarla);
        }

        // FromBytes()
        static public Byte[] FromBytes(Byte[] Bytes, int BufPos, int Count)
        {
            Byte[] RByte = new Byte[0];

            // A negative position is clamped to 0, and a start at or past the end yields an empty
            // array. Count below 1 means "to the end": with 10 bytes, BufPos 4 and Count 0, Count
            // becomes 10 and is then cut to 6.
            if (BufPos < 0) BufPos = 0;

            if ((Bytes.Count() > BufPos))
            {
                if (Count < 1) Count = Bytes.Count();
                if ((BufPos + Count) > Bytes.Count()) Count = Bytes.Count() - BufPos;

                RByte = new Byte[Count];
                for (int i = 0; i < Count; i++)
                    RByte[i] = Bytes[BufPos + i];
            }

            return RByte;
        }

        static public Byte[] From(Byte[] Bytes, int Count)
        {
            // Copies the first Count bytes; unlike FromBytes nothing is clipped, so a Count above
            // Bytes.Length throws.
            Byte[] RByte = new Byte[Count];

            for (int i = 0; i < Count; i++)
                RByte[i] = Bytes[i];

            return RByte;
        }

        // ToBytes()
        static public unsafe Byte[] ToBytes(Byte* Bytes, int Count)
        {
            Byte[] Result = new Byte[Count];

            for (int i = 0; i < Count; i++)
                Result[i] = Bytes[i];

            return Result;
        }

        static public unsafe Byte[] ToBytes(ulong Value, int Count)
        {
            int Result_Count = 8;

            // Counts outside 1 to 8 mean the whole 8-byte value.
            if ((Count > Result_Count) || (Count < 1)) Count = Result_Count;

            // Reads the ulong's bytes in memory order, which on little-endian hardware puts the
            // least significant byte first; Sayisal_Veri gives an explicit order instead.
            Byte* PValue = (Byte*)(&Value);

            Byte[] Result = new Byte[Count];

            for (int i = 0; i < Count; i++)
                Result[i] = PValue[i];

            return Result;
        }

        static public Byte[] ToBytes(string Str, Boolean Türkçe_Karekter_Ayarla = false)
        {
            Byte[] Result = new Byte[Str.Length];

            for (int i = 0; i < Str.Length; i++)
                Result[i] = Türkçe_Karekter_Ayarla ? TürkByte(Str[i]) : (Byte)Str[i];

            return Result;
        }

        static public Byte[] ToBytes(string Str, char Seperator, Boolean Türkçe_Karekter_Ayarla = false)
        {
            // Each separated piece becomes one byte. By default it is parsed as a decimal number,
            // so "1,2,3" with ',' gives {1, 2, 3}. With the flag, its first character is mapped by
            // TürkByte. An empty piece throws in either mode.
            string[] SplitChar = Str.Split(Seperator);

            Byte[] Result = new Byte[SplitChar.Length];

            for (int i = 0; i < SplitChar.Length; i++)
                Result[i] = Türkçe_Karekter_Ayarla ? TürkByte(SplitChar[i][0]) : Convert.ToByte(SplitChar[i]);

            return Result;
        }

        // FillBytes()
        static public void FillBytes(Byte[] Bytes, Byte B)
        {
            for (int i = 0; i < Bytes.Length; i++)
                Bytes[i] = B;
        }

        // CopyBytes()
        static public void CopyBytes(Byte[] Dest, Byte[] Source)
        {
            // Copies from index 0 until either array ends, so the number copied is the smaller of
            // the two lengths.
            for (int i = 0; i < Source.Length; i++)
                if (i < Dest.Length) Dest[i] = Source[i];
                else return;
        }

        static public void CopyBytes(Byte[] Dest, Byte[] Source, int Source_Poz, int Miktar)
        {
            int Dest_Poz = 0;

            // Writes into Dest from index 0 while reading from Source_Poz, and stops early when
            // either array runs out, so Miktar is only an upper limit.
            while (Miktar-- > 0)
                if ((Dest_Poz < Dest.Length) && (Source_Poz < Source.Length))
                    Dest[Dest_Poz++] = Source[Source_Poz++];
                else
                    return;
        }

        static public void CopyBytes(Byte[] Dest, Byte[] Source, int Dest_Poz, int Source_Poz, int Miktar)
        {
            while (Miktar-- > 0)
                if ((Dest_Poz < Dest.Length) && (Source_Poz < Source.Length))
                    Dest[Dest_Poz++] = Source[Source_Poz++];
                else
                    return;
        }

        static public unsafe void CopyBytes(Byte[] Dest, Byte* Source, int Source_Poz, int Miktar)
        {
            // Only Dest is bounds-checked; the pointer is read for up to Miktar bytes from
            // Source_Poz, so the caller's buffer must hold them.
            int Dest_Poz = 0;

            while (Miktar-- > 0)
                if (Dest_Poz < Dest.Length)
                    Dest[Dest_Poz++] = Source[Source_Poz++];
                else
                    return;
        }

        static public unsafe void CopyBytes(Byte[] Dest, Byte* Source, int Dest_Poz, int Source_Poz, int Miktar)
        {
            while (Miktar-- > 0)
                if (Dest_Poz < Dest.Length)
                    Dest[Dest_Poz++] = Source[Source_Poz++];
                else
                    return;
        }

        // NewBytes()
        static public Byte[] NewBytes(int Count, char Dolgu)
        {
            // The string of Count Dolgu characters goes through ToBytes, so each char is cast to
            // one byte.
            return ToBytes(new string(Dolgu, Count));
        }

        static public Byte[] NewBytes(int Count, Byte Dolgu)
        {
            return ToBytes(new string((char)Dolgu, Count));
        }

        // GetBytes()
        static public Byte[] GetBytes(Byte[] Source, int Poz, int Miktar)
        {
            // Out-of-range requests shrink instead of throwing. Poz below 0 becomes 0. An empty
            // source or Miktar below 1 gives an empty array. Miktar is cut to what remains, so 5
            // bytes read from Poz 3 with Miktar 10 give 2 bytes, and a Poz past the end gives
            // none.
            if(Source.Length == 0) return new Byte[0];

            if (Poz < 0) Poz = 0;
            if (Miktar < 1) return new Byte[0];

            if ((Poz + Miktar) > Source.Length)
                Miktar = Math.Max(Source.Length - Poz, 0);

            Byte[] Result = new Byte[Miktar];

            CopyBytes(Result, Source, Poz, Miktar);

            return Result;
        }

        static public unsafe Byte[] GetBytes(Byte* Source, int Poz, int Miktar)
        {
            if (Poz < 0) Poz = 0;
            // Unlike the array overload this returns null, not an empty array, for Miktar below 1;
            // the Veri_Sayisal callers clamp their length to at least 1 first.
            if (Miktar < 1) return null;

            Byte[] Result = new Byte[Miktar];

            CopyBytes(Result, Source, Poz, Miktar);

            return Result;
        }

        // SetLength()
        static public int SetLength(ref Byte[] Dynamic_Array, int New_Size)
        {
            Byte[] Temp;

            // Snapshots the current bytes, allocates the new size and copies back as many as fit,
            // so growing leaves zeros at the end and shrinking drops the tail. The ref parameter
            // is pointed at the new array, so other references to the old array keep the old
            // contents. AddBytes, AddByte and DeleteBytes resize through this.
            Temp = GetBytes(Dynamic_Array, 0, Dynamic_Array.Length);
            Dynamic_Array = new Byte[New_Size];
            CopyBytes(Dynamic_Array, Temp, 0, New_Size);

            return Dynamic_Array.Length;
        }

        // DeleteBytes()
        static public int DeleteBytes(ref Byte[] Dynamic_Array, int Poz, int Miktar)
        {
            // An empty array or a count below 1 leaves the array untouched.
            if ((Dynamic_Array.Length < 1) || (Miktar < 1)) return Dynamic_Array.Length;

            if ((Poz + Miktar) <= Dynamic_Array.Length)
            {
                // Builds the result as the bytes before Poz followed by the bytes after the
                // removed block, so removing 4 bytes at 3 from {0, ..., 9} gives {0, 1, 2, 7, 8,
                // 9}. Temp starts with length Poz and is then resized by SetLength to the final
                // length.
                Byte[] Temp = new Byte[Poz];

                SetLength(ref Temp, Dynamic_Array.Length - Miktar);

                CopyBytes(Temp, Dynamic_Array, 0, 0, Poz);
                CopyBytes(Temp, Dynamic_Array, Poz, Poz + Miktar, Dynamic_Array.Length - (Poz + Miktar));

                Dynamic_Array = new Byte[Temp.Length];
                CopyBytes(Dynamic_Array, Temp, 0, 0, Temp.Length);
            }
            else
                SetLength(ref Dynamic_Array, Poz);

            return Dynamic_Array.Length;
        }

        static public int AddBytes(ref Byte[] Bytes, Byte[] Eklenen)
        {
            int OldLength;

            // Appending nothing returns early; otherwise the array is grown and Eklenen is copied
            // in after the old last byte.
            if (Eklenen.Length == 0) return Bytes.Length;

            OldLength = Bytes.Length;
            SetLength(ref Bytes, Bytes.Length + Eklenen.Length);
            CopyBytes(Bytes, Eklenen, OldLength, 0, Eklenen.Length);

            return Bytes.Length;
        }

        // AddByte()
        static public int AddByte(ref Byte[] Bytes, Byte Eklenen)
        {
            SetLength(ref Bytes, Bytes.Length + 1);
            Bytes[Bytes.Length - 1] = Eklenen;

            return Bytes.Length;
        }

        static public Byte[] Sayisal_Veri(ulong Sayi, int Uzunluk, Boolean BigEndian = false)
        {
            Byte[] Result = new Byte[Uzunluk];

            // The BigEndian flag decides where the lowest byte goes: when true it is written to
            // index 0, otherwise to the last index. With Sayi 0x1234 and Uzunluk 2, false gives
            // {0x12, 0x34} and true gives {0x34, 0x12}. An Uzunluk below 8 keeps only the low
            // bytes.
            if (BigEndian)
            {
                for (int i = 0; i < Uzunluk; i++)
                    Result[i] = (Byte)((Sayi >> (i * 8)) & 0xFF);
            }
            else
            {
                for (int i = 0; i < Uzunluk; i++)
                    Result[Uzunluk - i - 1] = (Byte)((Sayi >> (i * 8)) & 0xFF);
            }

            return Result;
        }

        static public Byte[] Sayisal_Veri(long Sayi, int Uzunluk, Boolean BigEndian)
        {
            // Signed values are cast to ulong, which sign-extends in the default unchecked
            // context, so -1 with length 2 gives {0xFF, 0xFF}; the int and Int16 overloads below
            // behave the same way.
            return Sayisal_Veri((ulong)Sayi, Uzunluk, BigEndian);
        }

        static public Byte[] Sayisal_Veri(long Sayi, int Uzunluk)
        {
            return Sayisal_Veri((ulong)Sayi, Uzunluk, false);
        }

        static public Byte[] Sayisal_Veri(uint Sayi, int Uzunluk)
        {
            return Sayisal_Veri((ulong)Sayi, Uzunluk, false);
        }

        static public Byte[] Sayisal_Veri(int Sayi, int Uzunluk)
        {
            return Sayisal_Veri((ulong)Sayi, Uzunluk, false);
        }

        static public Byte[] Sayisal_Veri(UInt16 Sayi, int Uzunluk)
        {
            return Sayisal_Veri((ulong)Sayi, Uzunluk, false);
        }

        static public Byte[] Sayisal_Veri(Int16 Sayi, int Uzunluk)
        {
            return Sayisal_Veri((ulong)Sayi, Uzunluk, false);
        }

        static public Byte[] Sayisal_Veri(Byte Sayi)
        {
            return Sayisal_Veri((ulong)Sayi, 1, false);
        }

        /// <summary>
        /// Reads up to 8 bytes from Poz as one number, most significant first, or least significant
        /// first when Little_Endian is true, so {0x12, 0x34} gives 0x1234 or 0x3412. Calls with
        /// only three arguments bind to the overload without the optional flag, so this one is
        /// reached only with an explicit fourth argument.
        /// </summary>
        static public ulong Veri_Sayisal(Byte[] Veri, int Poz, int Uzunluk, Boolean Little_Endian = false)
        {
            Byte[] Temp;
            ulong Deger = 0;

            // Any exception during the read, including one from indexing past a Temp that GetBytes
            // returned shorter than Uzunluk, is caught below, and the partly built Deger is
            // returned.
            try
            {
                if (Poz < 0) Poz = 0;

                // Lengths are clamped to 1 to 8 so the value fits a ulong.
                if (Uzunluk > 8) Uzunluk = 8;
                else if (Uzunluk < 1) Uzunluk = 1;

                Temp = GetBytes(Veri, Poz, Uzunluk);
                if (Temp.Length != 0)
                {
                    if (Little_Endian == true)
                        for (int i = Uzunluk - 1; i > -1; i--)
                            Deger = (Deger << 8) | Temp[i];
                    else
                        for (int i = 0; i < Uzunluk; i++)
                            Deger = (Deger << 8) | Temp[i];
                }

            }
            catch { }

            return Deger;
        }

        /// <summary>
        /// Pointer version of the same read; GetBytes copies Uzunluk bytes from the pointer without
        /// a bounds check, so the caller's buffer must hold them.
        /// </summary>
        static public unsafe ulong Veri_Sayisal(Byte* Veri, int Poz, int Uzunluk, Boolean Little_Endian = false)
        {
            Byte[] Temp;
            ulong Deger = 0;

            try
            {
                if (Poz < 0) Poz = 0;

                if (Uzunluk > 8) Uzunluk = 8;
                else if (Uzunluk < 1) Uzunluk = 1;

                Temp = GetBytes(Veri, Poz, Uzunluk);
                if (Temp.Length != 0)
                {
                    if (Little_Endian == true)
                        for (int i = Uzunluk - 1; i > -1; i--)
                            Deger = (Deger << 8) | Temp[i];
                    else
                        for (int i = 0; i < Uzunluk; i++)
                            Deger = (Deger << 8) | Temp[i];
                }

            }
            catch { }

            return Deger;
        }

        /// <summary>
        /// Three-argument calls, including those from Veri_Int and Veri_Tarihsel, bind here. The
        /// read is most significant first, with no clamping, and stops at the end of the array, so
        /// {0x01, 0x02, 0x03} from Poz 1 with Uzunluk 4 gives 0x0203. Lengths above 8 shift the
        /// earliest bytes out of the ulong.
        /// </summary>
        static public ulong Veri_Sayisal(Byte[] Veri, int Poz, int Uzunluk)
        {
            ulong Deger = 0;

            for (int i = 0; i < Uzunluk; i++)
            {
                if (Poz + i >= Veri.Length) return Deger;
                Deger = (Deger << 8) | Veri[Poz + i];
            }

            return Deger;
        }

        /// <summary>
        /// Pointer counterpart reached by three-argument calls: Poz and Uzunluk are clamped as in
        /// the flagged overload, and bytes are always read most significant first.
        /// </summary>
        static public unsafe ulong Veri_Sayisal(Byte *Veri, int Poz, int Uzunluk)
        {
            Byte[] Temp;
            ulong Deger = 0;

            if (Poz < 0) Poz = 0;

            if (Uzunluk > 8) Uzunluk = 8;
            else if (Uzunluk < 1) Uzunluk = 1;

            Temp = GetBytes(Veri, Poz, Uzunluk);
            if (Temp.Length != 0)
                for (int i = 0; i < Uzunluk; i++)
                    Deger = (Deger << 8) | Temp[i];

            return Deger;
        }

        static public Byte[] Mantiksal_Veri(Boolean Veri)
        {
            // Convert.ToByte(Boolean) gives 1 for true and 0 for false; Veri_Mantiksal reads any
            // nonzero byte back as true.
            return new Byte[] { Convert.ToByte(Veri) };
        }

        static public Boolean Veri_Mantiksal(Byte[] Veri, int Poz)
        {
            // Positions outside the array read as false instead of throwing.
            return (Poz < 0) || (Poz >= Veri.Length) ? false : Convert.ToBoolean(Veri[Poz]);
        }

        static public unsafe Boolean Veri_Mantiksal(Byte* Veri, int Poz)
        {
            return (Poz < 0) ? false : Convert.ToBoolean(Veri[Poz]);
        }

        static public int Veri_Int(Byte[] Veri, int Poz)
        {
            // Reads four bytes most significant first and casts to int, so in the default
            // unchecked context {0xFF, 0xFF, 0xFF, 0xFE} gives -2; near the end of the array fewer
            // bytes are combined.
            return (int)Veri_Sayisal(Veri, Poz, 4);
        }

        static public unsafe int Veri_Int(Byte* Veri, int Poz)
        {
            return (int)Veri_Sayisal(Veri, Poz, 4);
        }

        static public DateTime Veri_Tarihsel(Byte[] Veri, int Poz)
        {
            // Expects the layout Tarihsel_Veri writes: day at Poz, month at Poz + 1, and at Poz +
            // 2 a two-digit year that is added to 2000. The weekday byte is ignored. Values that
            // do not form a valid date make the DateTime constructor throw.
            return new DateTime((int)(2000+Veri_Sayisal(Veri, Poz+2, 1)), Veri[Poz+1], Veri[Poz]);
        }

        static public unsafe DateTime Veri_Tarihsel(Byte* Veri, int Poz)
        {
            return new DateTime((int)(2000 + Veri_Sayisal(Veri, Poz + 2, 1)), Veri[Poz + 1], Veri[Poz]);
        }

        static public Byte[] Tarihsel_Veri(DateTime Tarih)
        {
            // Writes four bytes: day, month, the year's last two digits, and DayOfWeek as a number
            // from 0 (Sunday) to 6.
            return new Byte[] { Convert.ToByte(Tarih.Day), Convert.ToByte(Tarih.Month), Get_Small_Year(Tarih.Year), Convert.ToByte(Tarih.DayOfWeek) };
        }

        static public DateTime Veri_Saatsel(Byte[] Veri, int Poz)
        {
            // Reads hour, minute and second from three consecutive bytes; the date part is
            // constant, so only the time of day carries data, and out-of-range values throw.
            return new DateTime(2000, 1, 1, Convert.ToInt32(Veri[Poz]), Convert.ToInt32(Veri[Poz + 1]), Convert.ToInt32(Veri[Poz + 2]));
        }

        static public unsafe DateTime Veri_Saatsel(Byte* Veri, int Poz)
        {
            return new DateTime(2000, 1, 1, Convert.ToInt32(Veri[Poz]), Convert.ToInt32(Veri[Poz + 1]), Convert.ToInt32(Veri[Poz + 2]));
        }

        static public Byte[] Saatsel_Veri(DateTime Saat)
        {
            // Writes the three bytes Veri_Saatsel expects; fractions of a second are dropped.
            return new Byte[] { Convert.ToByte(Saat.Hour), Convert.ToByte(Saat.Minute), Convert.ToByte(Saat.Second) };
        }
    }
}
