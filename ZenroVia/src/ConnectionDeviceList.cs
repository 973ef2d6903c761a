/*
 * Ordered list of device address strings, marked with an AutoDual COM class interface, offering
 * add, index, count, clear and delete by position over a private List<string>.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EE554601-292A-4656-A9C4-949A4004EAD2")]
    public class ConnectionDeviceList
    {
        private List<String> L;

        public ConnectionDeviceList()
        {
            L = new List<string>();
        }

        public void Add(String IP)
        {
            // The string is stored as given, with no validation and no duplicate check.
            L.Add(IP);
        }

        public String this[int Index]
        {
            get { return L[Index]; }
        }

        public int Count()
        {
            return L.Count();
        }

        public void Clear()
        {
            L.Clear();
        }

        public void Delete(int Index)
        {
            // Positions follow the underlying List, so an out-of-range index throws
            // ArgumentOutOfRangeException, and deleting shifts later entries down by one.
            L.RemoveAt(Index);
        }
    }
}
