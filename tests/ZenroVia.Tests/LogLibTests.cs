/*
 * Checks LogLib.Log.IsValid against the reader number and the time: readers 1 and 16 pass with a
 * 2026 time, readers 0 and 0xFF fail, and midnight on 2000-01-01 fails.
 */
using System;
using Xunit;

namespace ZenroVia.Tests
{
    public class LogLibTests
    {
        [Fact]
        public void A_log_is_valid_only_with_a_reader_1_to_16_and_a_time_after_2000()
        {
            LogLib.Log Log = new LogLib.Log();
            Log.Reader = 1;
            Log.Time = new DateTime(2026, 12, 14, 8, 0, 0);
            Assert.True(Log.IsValid());
            Log.Reader = 16;
            Assert.True(Log.IsValid());

            Log.Reader = 0xFF;
            Assert.False(Log.IsValid());
            Log.Reader = 0;
            Assert.False(Log.IsValid());

            Log.Reader = 1;
            Log.Time = new DateTime(2000, 1, 1, 0, 0, 0);
            Assert.False(Log.IsValid());
        }
    }
}
