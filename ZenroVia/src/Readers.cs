/*
 * Keeps the readers of one device in a list that the constructor fills with
 * Const.MAX_READER_CAPACITY readers numbered from 1, so list position equals reader number minus
 * one. The integer indexer and the Reader1 to Reader16 properties read that list by position, and
 * Clear empties it, after which those accessors throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenroVia
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("C13CE004-A39D-4CC2-B003-21428F637984")]
    public class Readers
    {
        private List<Reader> L;
        /// <summary>
        /// Reader i+1 goes at position i, and each Reader constructor enables the relay with its
        /// own number.
        /// </summary>
        public Readers()
        {
            L = new List<Reader>();

            for (int i = 0; i <= Const.MAX_READER_CAPACITY - 1; i++)
                L.Add(new Reader(i + 1));

        }

        /// <summary>
        /// Index is 0-based, unlike the 1-based relay and interlock indexers, so this[0] is reader
        /// 1.
        /// </summary>
        public Reader this[int Index]
        {
            get
            {
                return L[Index];
            }
        }

        /// <summary>
        /// Reader1 to Reader16 read fixed positions 0 to 15 and throw ArgumentOutOfRangeException
        /// when the list holds fewer readers.
        /// </summary>
        public Reader Reader1
        {
            get
            {
                return L[0];
            }
        }
        public Reader Reader2
        {
            get
            {
                return L[1];
            }
        }
        public Reader Reader3
        {
            get
            {
                return L[2];
            }
        }
        public Reader Reader4
        {
            get
            {
                return L[3];
            }
        }
        public Reader Reader5
        {
            get
            {
                return L[4];
            }
        }

        public Reader Reader6
        {
            get
            {
                return L[5];
            }
        }

        public Reader Reader7
        {
            get
            {
                return L[6];
            }
        }

        public Reader Reader8
        {
            get
            {
                return L[7];
            }
        }
        public Reader Reader9
        {
            get
            {
                return L[8];
            }
        }

        public Reader Reader10
        {
            get
            {
                return L[9];
            }
        }

        public Reader Reader11
        {
            get
            {
                return L[10];
            }
        }

        public Reader Reader12
        {
            get
            {
                return L[11];
            }
        }
        public Reader Reader13
        {
            get
            {
                return L[12];
            }
        }

        public Reader Reader14
        {
            get
            {
                return L[13];
            }
        }

        public Reader Reader15
        {
            get
            {
                return L[14];
            }
        }

        public Reader Reader16
        {
            get
            {
                return L[15];
            }
        }

        public int Count()
        {
            return L.Count();
        }

        /// <summary>
        /// Removes every reader, after which Count returns 0 and every accessor throws.
        /// </summary>
        public void Clear()
        {
            L.Clear();
        }
    }
}
