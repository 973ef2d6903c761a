// Stand-in for the access-control panel: frames, checksum, crypto and big-endian helpers.
using System;
using System.IO;

namespace PanelDevice
{
    /// <summary>One frame as it travels both ways; Code is the command (request) or status (reply).</summary>
    public class Frame
    {
        public const int Header = 13;
        public const int MaxPayload = 16 * 1024 * 1024;

        public uint Seq;
        public int Device;
        public byte Code;
        public bool Encrypted;
        public byte[] Payload = new byte[0];

        /// <summary>0x02, length, sequence, device, code, flags, payload (encrypted with key when Encrypted), XOR checksum.</summary>
        public byte[] ToBytes(ulong key)
        {
            byte[] b = new byte[Header + Payload.Length + 1];
            b[0] = 0x02;
            Wire.Put(b, 1, (ulong)Payload.Length, 4);
            Wire.Put(b, 5, Seq, 4);
            Wire.Put(b, 9, (ulong)Device, 2);
            b[11] = Code;
            b[12] = (byte)(Encrypted ? 1 : 0);
            Buffer.BlockCopy(Payload, 0, b, Header, Payload.Length);
            if (Encrypted)
                Wire.Crypt(b, Header, Payload.Length, key);
            b[b.Length - 1] = Wire.Checksum(b, 1, Header - 1 + Payload.Length);
            return b;
        }

        /// <summary>Parses exactly one frame; null when the bytes are not one. The payload stays as sent.</summary>
        public static Frame Parse(byte[] b, int length)
        {
            if (length < Header + 1 || b[0] != 0x02)
                return null;
            ulong n = Wire.Get(b, 1, 4);
            if (n != (ulong)(length - Header - 1) || Wire.Checksum(b, 1, Header - 1 + (int)n) != b[length - 1])
                return null;
            Frame f = new Frame();
            f.Seq = (uint)Wire.Get(b, 5, 4);
            f.Device = (int)Wire.Get(b, 9, 2);
            f.Code = b[11];
            f.Encrypted = (b[12] & 1) != 0;
            f.Payload = new byte[n];
            Buffer.BlockCopy(b, Header, f.Payload, 0, (int)n);
            return f;
        }

        /// <summary>Reads the next good frame from a stream, skipping to a start byte; null at end of stream.</summary>
        public static Frame Read(Stream s)
        {
            byte[] head = new byte[Header];
            for (;;)
            {
                int first = s.ReadByte();
                if (first < 0)
                    return null;
                if (first != 0x02)
                    continue;
                head[0] = 0x02;
                if (!Fill(s, head, 1, Header - 1))
                    return null;
                ulong n = Wire.Get(head, 1, 4);
                if (n > MaxPayload)
                    continue;
                byte[] all = new byte[Header + (int)n + 1];
                Buffer.BlockCopy(head, 0, all, 0, Header);
                if (!Fill(s, all, Header, (int)n + 1))
                    return null;
                Frame f = Parse(all, all.Length);
                if (f != null)
                    return f;
            }
        }

        private static bool Fill(Stream s, byte[] b, int at, int count)
        {
            while (count > 0)
            {
                int r = s.Read(b, at, count);
                if (r <= 0)
                    return false;
                at += r;
                count -= r;
            }
            return true;
        }
    }

    public static class Wire
    {
        public static byte Checksum(byte[] b, int first, int last)
        {
            byte x = 0;
            for (int i = first; i <= last; i++)
                x ^= b[i];
            return x;
        }

        /// <summary>64-bit FNV-1a: the key the panel and the PC derive from a password.</summary>
        public static ulong Hash(byte[] data)
        {
            ulong h = 0xcbf29ce484222325UL;
            foreach (byte c in data)
            {
                h ^= c;
                h *= 0x100000001b3UL;
            }
            return h;
        }

        /// <summary>XORs the keystream into b[at .. at+count); it restarts for every payload.</summary>
        public static void Crypt(byte[] b, int at, int count, ulong key)
        {
            ulong s = key != 0 ? key : 0x9E3779B97F4A7C15UL;
            for (int i = at; i < at + count; i++)
            {
                s ^= s << 13;
                s ^= s >> 7;
                s ^= s << 17;
                b[i] ^= (byte)s;
            }
        }

        public static ulong Get(byte[] b, int at, int width)
        {
            ulong v = 0;
            for (int i = 0; i < width; i++)
                v = (v << 8) | b[at + i];
            return v;
        }

        public static void Put(byte[] b, int at, ulong v, int width)
        {
            for (int i = width - 1; i >= 0; i--, v >>= 8)
                b[at + i] = (byte)v;
        }

        public static byte[] Bytes(ulong v, int width)
        {
            byte[] b = new byte[width];
            Put(b, 0, v, width);
            return b;
        }

        /// <summary>Little-endian, for the counts and capacities Devices reads with BitConverter.</summary>
        public static byte[] Le32(long v)
        {
            return BitConverter.GetBytes((uint)v);
        }

        public static byte[] Concat(params byte[][] parts)
        {
            MemoryStream m = new MemoryStream();
            foreach (byte[] p in parts)
                m.Write(p, 0, p.Length);
            return m.ToArray();
        }

        public static byte[] Slice(byte[] b, int at, int count)
        {
            byte[] r = new byte[count];
            Buffer.BlockCopy(b, at, r, 0, count);
            return r;
        }
    }
}
