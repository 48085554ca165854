/*
 * Turns one received line into a typed sentence object, or null on no match or a failed check.
 * GGA, GSA, GST, GSV, RMC, ZDA, VTG and GLL are checked with an XOR over the payload. GEINS and
 * GNSS use a table-driven CRC over '@' plus the payload. The full original line, not the payload,
 * goes to the matching constructor.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace TiltManager.GNSS;

internal static class SentenceFactory {
	private static readonly byte[] _crc8Table = [0, 145, 227, 114, 7, 150, 228, 117, 14, 159, 237, 124, 9, 152, 234, 123, 28, 141, 255, 110, 27, 138, 248, 105, 18, 131, 241, 96, 21, 132, 246, 103, 56, 169, 219, 74, 63, 174, 220, 77, 54, 167, 213, 68, 49, 160, 210, 67, 36, 181, 199, 86, 35, 178, 192, 81, 42, 187, 201, 88, 45, 188, 206, 95, 112, 225, 147, 2, 119, 230, 148, 5, 126, 239, 157, 12, 121, 232, 154, 11, 108, 253, 143, 30, 107, 250, 136, 25, 98, 243, 129, 16, 101, 244, 134, 23, 72, 217, 171, 58, 79, 222, 172, 61, 70, 215, 165, 52, 65, 208, 162, 51, 84, 197, 183, 38, 83, 194, 176, 33, 90, 203, 185, 40, 93, 204, 190, 47, 224, 113, 3, 146, 231, 118, 4, 149, 238, 127, 13, 156, 233, 120, 10, 155, 252, 109, 31, 142, 251, 106, 24, 137, 242, 99, 17, 128, 245, 100, 22, 135, 216, 73, 59, 170, 223, 78, 60, 173, 214, 71, 53, 164, 209, 64, 50, 163, 196, 85, 39, 182, 195, 82, 32, 177, 202, 91, 41, 184, 205, 92, 46, 191, 144, 1, 115, 226, 151, 6, 116, 229, 158, 15, 125, 236, 153, 8, 122, 235, 140, 29, 111, 254, 139, 26, 104, 249, 130, 19, 97, 240, 133, 20, 102, 247, 168, 57, 75, 218, 175, 62, 76, 221, 166, 55, 69, 212, 161, 48, 66, 211, 180, 37, 87, 198, 179, 34, 80, 193, 186, 43, 89, 200, 189, 44, 94, 207];
	/// <summary>
	/// PLD is the text between the leading '$' or '@' and the '*', CMD is a listed command ending
	/// just before the first comma, and CHK is the uppercase hex after '*'. For example
	/// "$GPGGA,1,2*4F" gives PLD "GPGGA,1,2", CMD "GGA" and CHK "4F". A line with no comma or no
	/// '*' does not match.
	/// </summary>
	private static readonly Regex _nmea = new("^(?:\\$|\\@)(?<PLD>\\w*?(?<CMD>GGA|GSA|GST|GEINS|GNSS|RMC|ZDA|GSV|VTG|GLL|GEDOP|GEREF|GESNR|GEVCV)(?:,.*?)+)\\*(?<CHK>[0-9A-F]+)$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

	public static AbstractNmeaSentence? Parse(string sentence) {
		AbstractNmeaSentence? result = null;

		Match match = _nmea.Match(sentence);
		if (match.Success) {
			string payload = match.Groups["PLD"].Value;
			string command = match.Groups["CMD"].Value;
			// More hex digits than an int can hold make int.Parse throw instead of returning null.
			int checksum = int.Parse(match.Groups["CHK"].Value, System.Globalization.NumberStyles.HexNumber);

			switch (command) {
				case "GGA":
					if (ValidateChecksum(Encoding.ASCII.GetBytes(payload), checksum)) {
						result = new GgaSentence(sentence);
					}
					break;
				case "GSA":
					if (ValidateChecksum(Encoding.ASCII.GetBytes(payload), checksum)) {
						result = new GsaSentence(sentence);
					}
					break;
				case "GST":
					if (ValidateChecksum(Encoding.ASCII.GetBytes(payload), checksum)) {
						result = new GstSentence(sentence);
					}
					break;
				case "GEINS":
					// The CRC input keeps the leading '@', while the XOR checks leave out the '$'.
					if (ValidateCrc8(Encoding.ASCII.GetBytes("@" + payload), checksum)) {
						result = ImuSentence.ParseGeins(sentence);
					}
					break;
				case "GNSS":
					if (ValidateCrc8(Encoding.ASCII.GetBytes("@" + payload), checksum)) {
						result = new GnssSentence(sentence);
					}
					break;
				case "GSV":
				case "RMC":
				case "ZDA":
				case "VTG":
				case "GLL":
					if (ValidateChecksum(Encoding.ASCII.GetBytes(payload), checksum)) {
						result = new NmeaSentence(sentence);
					}
					break;
				default: {
					// Reached by GEDOP, GEREF, GESNR and GEVCV, where the first character picks
					// XOR for '$' or CRC for '@'.
					bool nmea = sentence[0] == '$';
					if (nmea ? ValidateChecksum(Encoding.ASCII.GetBytes(payload), checksum) : ValidateCrc8(Encoding.ASCII.GetBytes("@" + payload), checksum)) {
						result = new NmeaSentence(sentence, nmea);
					}
					break;
				}
			}
		}

		return result;
	}

	/// <summary>
	/// For example 'A' (0x41) and 'B' (0x42) give 0x03, and an empty array gives 0.
	/// </summary>
	public static int ComputeChecksum(byte[] bytes) {
		byte checksum = 0;
		for (int i = 0; i < bytes.Length; i++)
			checksum ^= bytes[i];
		return checksum;
	}

	private static bool ValidateChecksum(byte[] bytes, int checksum) => checksum == ComputeChecksum(bytes);

	/// <summary>
	/// The register starts at 0xff. Each byte indexes the table with the low eight bits of register
	/// XOR byte, and that entry is combined with the register shifted right by eight.
	/// </summary>
	public static int ComputeCrc8(byte[] bytes) {
		int crc = 0xff;
		for (int i = 0; i < bytes.Length; i++)
			crc = _crc8Table[(crc ^ bytes[i]) & 0xff] ^ (crc >> 8);
		return crc;
	}

	private static bool ValidateCrc8(byte[] bytes, int checksum) => checksum == ComputeCrc8(bytes);
}
