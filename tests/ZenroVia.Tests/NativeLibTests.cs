/*
 * Exercises the Devices date codecs and two failure paths of Read_Device_Id. Encode_DateTime
 * writes a count of seconds or minutes, either since 2000-01-01 or, in time-of-day mode, since
 * midnight. Decode_DateTime turns such a count back into a DateTime, taking 1 for minutes and 0
 * for seconds. Encode_Lifetime packs two times and two counts into 12 bytes that Decode_Lifetime
 * unpacks. The network tests check that a failed call leaves the device not busy and records its
 * reason in Response.Cmd.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ZenroVia.Tests
{
    // These go through the native stand-in (stubs/DrameTo_Lib), which `make test` builds and
    // puts on LD_LIBRARY_PATH.
    public class NativeLibTests
    {
        /// <summary>
        /// Zero point of the encoded counts; the date codecs measure from here.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DateTime_round_trips_as_seconds_or_minutes_since_2000(bool Minutes)
        {
            DateTime When = new DateTime(2031, 7, 19, 17, 4, 55);
            // Minute counts drop the seconds, so 17:04:55 is expected back as 17:04:00.
            DateTime Expected = Minutes ? new DateTime(2031, 7, 19, 17, 4, 0) : When;
            uint Value;
            DateTime Back;

            Devices.Encode_DateTime(out Value, Minutes, false, When);

            Assert.Equal(Minutes ? (uint)(Expected - Epoch).TotalMinutes : (uint)(Expected - Epoch).TotalSeconds, Value);
            Assert.True(Devices.Decode_DateTime(Value, Minutes ? 1u : 0u, out Back));
            Assert.Equal(Expected, Back);
        }

        [Fact]
        public void Time_of_day_ignores_the_date_and_decodes_on_2000_01_01()
        {
            uint Value, Other, Seconds;
            DateTime Back;

            Devices.Encode_DateTime(out Value, true, true, new DateTime(2024, 2, 29, 13, 45, 10));
            // 13:45:10 and 13:45:00 on any date both encode in minutes to 13 × 60 + 45 = 825.
            Devices.Encode_DateTime(out Other, true, true, new DateTime(1, 1, 1, 13, 45, 0));
            Devices.Encode_DateTime(out Seconds, false, true, new DateTime(2024, 2, 29, 13, 45, 10));

            Assert.Equal(13u * 60 + 45, Value);
            Assert.Equal(Value, Other);
            // In seconds the same moment is 46800 + 2700 + 10 = 49510.
            Assert.Equal(13u * 3600 + 45 * 60 + 10, Seconds);
            Assert.True(Devices.Decode_DateTime(Value, 1, out Back));
            // A time-of-day count decoded as a plain count lands on 2000-01-01.
            Assert.Equal(new DateTime(2000, 1, 1, 13, 45, 0), Back);
            Assert.True(Devices.Decode_DateTime(Seconds, 0, out Back));
            Assert.Equal(new DateTime(2000, 1, 1, 13, 45, 10), Back);
        }

        [Fact]
        public void Lifetime_round_trips_and_all_zeros_decode_to_2000_01_01()
        {
            DateTime Begin = new DateTime(2024, 2, 29, 8, 30, 0), End = new DateTime(2030, 12, 31, 23, 59, 0);
            byte[] Packed = null;
            DateTime B, E;
            int Limit, Count;

            // Passing a null array lets Encode_Lifetime hand back the 12-byte buffer through the
            // ref parameter.
            Assert.True(Devices.Encode_Lifetime(ref Packed, Begin, End, 500, 42));
            Assert.Equal(12, Packed.Length);
            Assert.True(Devices.Decode_Lifetime(Packed, out B, out E, out Limit, out Count));
            Assert.Equal(Begin, B);
            Assert.Equal(End, E);
            Assert.Equal(500, Limit);
            Assert.Equal(42, Count);

            // Zeroed bytes decode without error and give the zero point for both times.
            Assert.True(Devices.Decode_Lifetime(new byte[12], out B, out E, out Limit, out Count));
            Assert.Equal(Epoch, B);
            Assert.Equal(Epoch, E);
        }

        [Fact]
        public void Read_Device_Id_fails_with_a_network_error_when_nothing_listens()
        {
            Devices Device = new Devices();
            uint Id = 0, Version = 0, Readers = 0;

            // Free_Port hands back a port whose probe listener is already stopped, so the
            // connection is refused.
            Assert.False(Device.Read_Device_Id("127.0.0.1", PanelFixture.Free_Port(), 1, ref Id, ref Version, ref Readers));
            Assert.False(Device.isBusy(Device.UniqueId));
            Assert.Equal(Command.Cmd_Network_Acilamadi, Response.Cmd(Device.UniqueId));
        }

        [Fact]
        public void Read_Device_Id_times_out_when_the_panel_never_answers()
        {
            // Port 0 lets the OS choose; the listener accepts the connection into its queue, but
            // no data is ever sent back.
            TcpListener Silent = new TcpListener(IPAddress.Loopback, 0);
            Silent.Start();
            Devices Device = new Devices();
            try
            {
                Device.SetTimeOut(500, 300);
                uint Id = 0, Version = 0, Readers = 0;
                Stopwatch Watch = Stopwatch.StartNew();

                Assert.False(Device.Read_Device_Id("127.0.0.1", ((IPEndPoint)Silent.LocalEndpoint).Port, 1, ref Id, ref Version, ref Readers));
                // The window around the 500 and 300 ms settings shows the call gave up on its
                // timer rather than waiting on a 5000 ms setting.
                Assert.InRange(Watch.ElapsedMilliseconds, 250, 1500);
                Assert.False(Device.isBusy(Device.UniqueId));
                Assert.Equal(Command.Cmd_Zaman_Asimi, Response.Cmd(Device.UniqueId));
            }
            finally
            {
                Device.SetTimeOut(5000, 5000);
                Silent.Stop();
            }
        }
    }
}
