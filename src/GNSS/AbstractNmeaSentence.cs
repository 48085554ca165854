/*
 * Splits a raw sentence into comma-separated fields and reads its identifiers from the first
 * field. It also gives subclasses helpers to convert field text: degree-minute coordinates to
 * signed decimal degrees, numbers, time-of-day fixes, and decimal degrees back to DMS text or
 * packed degree-minutes. Initialize must run before the properties are read; until then they
 * return null.
 */
using System;
using System.Globalization;

namespace TiltManager.GNSS
{
    public abstract class AbstractNmeaSentence
    {
        private string _sentenceIdentifier;
        private string _talkerIdentifier;
        private string _commandIdentifier;
        private string[] _slices;
        private string _sentence;

        public void Initialize(string sentence, bool nmea)
        {
            _sentence = sentence;
            var position = sentence.IndexOf('*');
            // Text from '*' onward is dropped before splitting, so the last slice holds no
            // checksum: "$GPGGA,1,2*4F" gives "$GPGGA", "1", "2".
            _slices = position == -1 ? sentence.Split(',') : sentence.Substring(0, position).Split(',');
            if (_slices != null && _slices.Length != 0)
            {
                // The first character of the first field is skipped, so "$GPGGA" gives "GPGGA"; an
                // empty first field makes Substring throw here.
                _sentenceIdentifier = _slices[0].Substring(1);

                if (nmea)
                {
                    // With nmea set, the first two characters are the talker and the rest the
                    // command ("GPGGA" gives "GP" and "GGA"); otherwise both stay null.
                    _talkerIdentifier = _sentenceIdentifier.Substring(0, 2);
                    _commandIdentifier = _sentenceIdentifier.Substring(2);
                }
            }
        }

        public virtual string SentenceIdentifier => _sentenceIdentifier;

        public virtual string TalkerIdentifier => _talkerIdentifier;

        public virtual string CommandIdentifier => _commandIdentifier;

        public virtual string[] Slices => _slices;

        public virtual string Sentence => _sentence;

        public override string ToString()
        {
            return _sentence;
        }

        public double ParseCoordinateAsDegrees(string degminsec, string direction)
        {
            // The two digits before the dot start the minutes: "4807.038" gives deg "48" and
            // minsec "07.038", so 48 + 7.038/60 = 48.1173. The text must contain a dot with at
            // least two digits before it.
            var dotPosition = degminsec.IndexOf(".");
            string deg = degminsec.Substring(0, dotPosition - 2);
            string minsec = degminsec.Substring(dotPosition - 2);
            var coordinate = Convert.ToDouble(deg, CultureInfo.InvariantCulture) +
                             Convert.ToDouble(minsec, CultureInfo.InvariantCulture) / 60.0;

            // South and west, in either case, make the result negative; any other direction leaves
            // it positive.
            if (string.Equals(direction, "S", StringComparison.InvariantCultureIgnoreCase) || string.Equals(direction, "W", StringComparison.InvariantCultureIgnoreCase))
                coordinate = -coordinate;

            return coordinate;
        }

        /// <summary>
        /// Reads a number written with a dot; an empty field, as sent without a fix, gives NaN.
        /// </summary>
        public double ParseDouble(string value)
        {
            return value.Length == 0 ? double.NaN : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public DateTime ParseFixTime(string hhmmss)
        {
            var hour = Convert.ToInt32(hhmmss.Substring(0, 2), CultureInfo.InvariantCulture);
            var minute = Convert.ToInt32(hhmmss.Substring(2, 2), CultureInfo.InvariantCulture);
            // Everything after the sixth character is seconds with their fraction, so "123519.50"
            // gives 12:35 and 19.5 s.
            var secondWithFraction = Convert.ToDouble(hhmmss.Substring(4), CultureInfo.InvariantCulture);

            // The field carries only a time of day, so the date comes from the current UTC clock.
            var utcNow = DateTime.UtcNow;
            int second = (int)Math.Floor(secondWithFraction);
            // 19.5 s becomes second 19 and millisecond 500.
            int millisecond = (int)Math.Round((secondWithFraction - second) * 1000);
            return new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, hour, minute, second, millisecond, DateTimeKind.Utc);
        }

        public string DegreesToDMS(double degrees, string direction)
        {
            double absoluteDegrees = Math.Abs(degrees);

            // The sign is dropped and the hemisphere comes from direction: 48.1173 gives 48°,
            // 0.1173 × 60 = 7.038 gives 07', and 0.038 × 60 = 2.28 gives 02.3".
            int deg = (int)Math.Floor(absoluteDegrees);
            double remainderOfDegree = absoluteDegrees - deg;

            int min = (int)Math.Floor(remainderOfDegree * 60);
            double remainderOfMin = (remainderOfDegree * 60 - min);

            var sec = remainderOfMin * 60;

            return $"{deg:0#}°{min:0#}'{sec:0#.0}\" {direction}";
        }

        public double DegreesToDM(double degrees)
        {
            double absoluteDegrees = Math.Abs(degrees);

            // Packs degrees and minutes as ddmm.mmm, the inverse of ParseCoordinateAsDegrees
            // without the sign: 48.1173 gives 4800 + 7.038 = 4807.038.
            int deg = (int)absoluteDegrees;
            double remainderOfDegree = absoluteDegrees - deg;

            return deg * 100 + remainderOfDegree * 60;
        }
    }
}
