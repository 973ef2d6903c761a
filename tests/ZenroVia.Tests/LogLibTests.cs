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

        [Fact]
        public void Events_without_a_name_show_their_number()
        {
            LogLib.Log Log = new LogLib.Log();
            Assert.Equal("AccessSuccessful", Log.EventToString());
            Log.Log_Event = (LogLib.LogEvent)7;
            Assert.Equal("Event 7", Log.EventToString());

            MonitorLog Monitor_Log = new MonitorLog();
            Monitor_Log.Log_Event = (LogLib.LogEvent)2;
            Assert.Equal("Event 2", Monitor_Log.EventToString());
        }
    }
}
