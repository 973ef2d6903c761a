/*
 * Ordered collection of MonitorLog entries, marked for COM with an AutoDual class interface,
 * wrapping a private List.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenroVia
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("91F65E26-CC06-44CF-B36B-E9C6E148D80A")]
    public class MonitorLogs
    {
        private List<MonitorLog> L;

        public MonitorLogs()
        {
            L = new List<MonitorLog>();
        }

        /// <summary>
        /// Creates the entry itself and returns it, so callers fill in the fields of an object
        /// already held in the list.
        /// </summary>
        public MonitorLog Add()
        {
            L.Add(new MonitorLog());
            return L[L.Count() - 1];

        }

        public MonitorLog this[int Index]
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
            // Positions follow the List, so out-of-range indexes throw and deleting shifts later
            // entries down by one.
            L.RemoveAt(Index);
        }
    }
}
