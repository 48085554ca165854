/*
 * Checks the GNSS layer piece by piece: SentenceFactory.Parse on framed lines and the typed fields
 * it yields, NmeaReader.ReplaceGGA, the port list from ComDeviceMgmt, SerialWrapper's packed DCB
 * flags, and an NmeaReader exchanging commands with a Receiver process. Lines are built by two
 * local framers, so a test can alter one character afterwards and expect the checksum to refuse
 * it. The UI collection makes xUnit run these tests one at a time, together with MainTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using TiltManager.GNSS;
using Xunit;

namespace TiltManager.Tests
{
    [Collection("UI")]
    public class GnssTests
    {
        /// <summary>
        /// NMEA framing: the checksum covers only the body between the dollar sign and the
        /// asterisk, written as two uppercase hex digits; At below instead runs CRC8 over the at
        /// sign plus the body.
        /// </summary>
        private static string Nmea(string body) => $"${body}*{SentenceFactory.ComputeChecksum(Encoding.ASCII.GetBytes(body)):X2}";

        private static string At(string body) => $"@{body}*{SentenceFactory.ComputeCrc8(Encoding.ASCII.GetBytes("@" + body)):X2}";

        private const string Gga = "GPGGA,123519.00,4807.03800,N,01131.00000,W,4,08,0.9,545.400,M,46.9,M,,";
        private const string Geins = "GEINS,123519.00,4807.03800,S,01131.00000,E,100.000,0.010,0.020,0.030,1.800,5.5,2";

        [Fact]
        public void ChecksumsAreAcceptedAndRefused()
        {
            Assert.IsType<GgaSentence>(SentenceFactory.Parse(Nmea(Gga)));
            // A literal line with fewer decimals and its own written checksum, so acceptance does
            // not rest on the Nmea helper.
            Assert.IsType<GgaSentence>(SentenceFactory.Parse("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47"));
            // Edits made after framing leave the old checksum in place, and Parse returns null
            // rather than throwing.
            Assert.Null(SentenceFactory.Parse(Nmea(Gga).Replace("545.400", "545.401")));
            Assert.Null(SentenceFactory.Parse(Nmea(Gga).ToLowerInvariant()));
            Assert.IsType<GnssSentence>(SentenceFactory.Parse(At("GNSS,GET,DEVICE.INFO.MODEL,OK,T20")));
            Assert.Null(SentenceFactory.Parse(At("GNSS,GET,DEVICE.INFO.MODEL,OK,T20").Replace("T20", "T21")));
            // IsType checks the exact type: a well-framed sentence with no dedicated class, here
            // RMC, comes back as the base NmeaSentence.
            Assert.IsType<NmeaSentence>(SentenceFactory.Parse(Nmea("GPRMC,123519,A")));
        }

        [Fact]
        public void SentencesReadTheirFields()
        {
            var gga = (GgaSentence)SentenceFactory.Parse(Nmea(Gga));
            // Worked example: 4807.03800 is 48 + 7.038/60 = 48.1173, and 01131.00000 W is -(11 +
            // 31/60) = -11.516667.
            Assert.Equal(48.1173, gga.Latitude, 4);
            Assert.Equal(-11.516667, gga.Longitude, 6);
            Assert.Equal(GgaSentence.FixQuality.Rtk, gga.Fix);
            Assert.Equal(8, gga.NumberOfSatellites);
            Assert.Equal(545.4, gga.AltitudeInMeters);
            // A no-fix GGA with empty fields still parses; latitude becomes NaN and the fix
            // becomes Invalid.
            var noFix = (GgaSentence)SentenceFactory.Parse(Nmea("GPGGA,123519.00,,,,,0,00,,,M,,M,,"));
            Assert.True(double.IsNaN(noFix.Latitude));
            Assert.Equal(GgaSentence.FixQuality.Invalid, noFix.Fix);

            Assert.Equal(1.6, ((GsaSentence)SentenceFactory.Parse(Nmea("GPGSA,A,3,2,5,7,,,,,,,,,,1.6,1.0,1.2"))).PositionalDilutionOfPrecision);
            var gst = (GstSentence)SentenceFactory.Parse(Nmea("GPGST,123519.00,0.013,0.010,0.008,0.0,0.008,0.010,0.015"));
            Assert.Equal(new[] { 0.008, 0.010, 0.015 }, new[] { gst.LatitudeSd, gst.LongitudeSd, gst.AltitudeSd });

            var gnss = (GnssSentence)SentenceFactory.Parse(At("GNSS,GET,NETWORK.MOUNTPOINTLIST,OK,A|B"));
            // Slices splits on commas only, so the pipe stays inside the fifth field.
            Assert.Equal(new[] { "GET", "NETWORK.MOUNTPOINTLIST", "OK", "A|B" }, new[] { gnss.Direction, gnss.Command, gnss.Status, gnss.Slices[4] });
        }

        [Fact]
        public void ImuSentenceIsValidOnlyWhenReadyAloneAndMalformedGivesNull()
        {
            var imu = (ImuSentence)SentenceFactory.Parse(At(Geins));
            Assert.Equal(-48.1173, imu.Latitude, 4);
            Assert.Equal(11.516667, imu.Longitude, 6);
            Assert.Equal(new[] { 100.0, 0.010, 0.020, 0.030, 1.8, 5.5 }, new[] { imu.AltitudeInMeters, imu.LatitudeSd, imu.LongitudeSd, imu.AltitudeSd, imu.PoleHeight, imu.PoleAngle });
            Assert.True(imu.IsValid);
            // Only status 2 is valid here; 6 is refused, and 12 is still read back in Status.
            Assert.False(((ImuSentence)SentenceFactory.Parse(At(Geins.Replace(",5.5,2", ",5.5,6")))).IsValid);
            Assert.Equal(12, ((ImuSentence)SentenceFactory.Parse(At(Geins.Replace(",5.5,2", ",5.5,12")))).Status);
            // Unlike GGA, a missing or non-numeric status, or an empty latitude, makes Parse
            // return null.
            Assert.Null(SentenceFactory.Parse(At(Geins.Replace(",5.5,2", ",5.5"))));
            Assert.Null(SentenceFactory.Parse(At(Geins.Replace(",5.5,2", ",5.5,x"))));
            Assert.Null(SentenceFactory.Parse(At(Geins.Replace("4807.03800", ""))));
        }

        [Fact]
        public void ReplacedGgaCarriesTheCorrectedPositionAndKeepsTheRest()
        {
            var imu = (ImuSentence)SentenceFactory.Parse(At(Geins));
            var line = NmeaReader.ReplaceGGA(Nmea(Gga), imu);
            var gga = (GgaSentence)SentenceFactory.Parse(line);
            Assert.Equal(imu.Latitude, gga.Latitude, 6);
            Assert.Equal(imu.Longitude, gga.Longitude, 6);
            // Worked example: the new altitude is the IMU's 100.000 plus its 1.800 pole height,
            // written as 101.800.
            Assert.Equal(101.8, gga.AltitudeInMeters, 3);
            // The hemisphere letter comes from the IMU, while the time, fix quality, satellites,
            // HDOP and geoid fields of the input line stay as they were.
            Assert.Contains(",S,", line);
            Assert.StartsWith("$GPGGA,123519.00,", line);
            Assert.EndsWith(",4,08,0.9,101.800,M,46.9,M,,", line.Substring(0, line.IndexOf('*')));
        }

        [Fact]
        public void DevicesSplitBluetoothFromOtherPorts()
        {
            using (var receiver = new Receiver())
            {
                var devices = ComDeviceMgmt.GetDevices();
                Assert.True(devices.Single(d => d.Name == receiver.Port).Bluetooth);
                Assert.All(devices.Where(d => !d.Name.StartsWith("/dev/rfcomm")), d => Assert.False(d.Bluetooth));
                // Every other device matches SerialPort.GetPortNames, in sorted order.
                Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p), devices.Where(d => !d.Bluetooth).Select(d => d.Name));
                Assert.True(ComDeviceMgmt.ComPortExists(receiver.Port, devices));
                Assert.False(ComDeviceMgmt.ComPortExists(null, devices));
                Assert.False(ComDeviceMgmt.ComPortExists("/dev/rfcomm-gone", devices));
            }
        }

        [Fact]
        public void PortFlagsArePackedInTheWin32Layout()
        {
            var dcb = typeof(SerialWrapper).GetNestedType("DCB", BindingFlags.NonPublic);
            var value = Activator.CreateInstance(dcb);
            foreach (var (flag, bits) in new[] { ("fBinary", 1u), ("fParity", 1u), ("fDtrControl", 1u), ("fAbortOnError", 0u) })
            {
                dcb.GetProperty(flag).SetValue(value, bits);
            }
            // Win32 puts fBinary at bit 0, fParity at bit 1 and the two-bit fDtrControl from bit
            // 4, so 1 + 2 + 0x10 = 0x13; fAbortOnError, at bit 14, stays clear.
            Assert.Equal(0x13u, dcb.GetField("Flags").GetValue(value));
            Assert.Equal(28, Marshal.SizeOf(dcb));
        }

        [Fact]
        public void ReaderSendsFramedCommandsAndReportsWhatFails()
        {
            var reader = new NmeaReader();
            NmeaReaderExceptionArgs error = null;
            reader.ErrorReceived += (s, e) => error = e;
            // A missing port makes Open return false and report an IOException through
            // ErrorReceived; error is already set when Open returns.
            Assert.False(reader.Open("/dev/rfcomm-gone", 115200));
            Assert.IsType<IOException>(error.Exception);
            Assert.False(reader.IsOpen);

            using (var receiver = new Receiver())
            {
                GnssSentence reply = null;
                reader.NmeaSentenceReceived += (s, e) => reply = e.NmeaSentence as GnssSentence ?? reply;
                Assert.True(reader.Open(receiver.Port, 115200));
                // Send is given only the text after GNSS,; the receiver log shows it went out with
                // that prefix and the at-sign CRC8 framing.
                reader.Send("GET,DEVICE.INFO.SERIAL");
                Assert.True(Ui.WaitUntil(() => reply != null));
                Assert.Equal("2305001", reply.Slices[4]);
                Assert.Contains(At("GNSS,GET,DEVICE.INFO.SERIAL"), receiver.Lines);
                reader.Close();
                Assert.False(reader.IsOpen);
            }
        }
    }
}
