namespace TiltManager.GNSS;

using System;
using System.Globalization;

/// <summary>
/// The tilt-corrected position:
/// @GEINS,hhmmss.ss,lat,N|S,lon,E|W,altitude,latSd,lonSd,altSd,poleHeight,poleAngle,status*CRC8,
/// with lat and lon as in GGA.
/// </summary>
public class ImuSentence : AbstractNmeaSentence {
	/// <summary>
	/// The Ready bit of the status word.
	/// </summary>
	private const int READY = 1 << 1;

	private ImuSentence(string sentence) {
		Initialize(sentence, false);
		Latitude = ParseCoordinateAsDegrees(Slices[2], Slices[3]);
		Longitude = ParseCoordinateAsDegrees(Slices[4], Slices[5]);
		AltitudeInMeters = ParseDouble(Slices[6]);
		LatitudeSd = ParseDouble(Slices[7]);
		LongitudeSd = ParseDouble(Slices[8]);
		AltitudeSd = ParseDouble(Slices[9]);
		PoleHeight = ParseDouble(Slices[10]);
		PoleAngle = ParseDouble(Slices[11]);
		Status = Convert.ToInt32(Slices[12], CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Gives null for a sentence that has not the thirteen fields or whose values do not read.
	/// </summary>
	public static ImuSentence? ParseGeins(string sentence) {
		try {
			var imu = new ImuSentence(sentence);
			return imu.Slices.Length == 13 ? imu : null;
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is IndexOutOfRangeException) {
			return null;
		}
	}

	public double Latitude { get; }

	public double Longitude { get; }

	public double AltitudeInMeters { get; }

	public double LatitudeSd { get; }

	public double LongitudeSd { get; }

	public double AltitudeSd { get; }

	public double PoleHeight { get; }

	public double PoleAngle { get; }

	/// <summary>
	/// The raw IMU status word; Main reads it as its ImuStatus flags.
	/// </summary>
	public int Status { get; }

	/// <summary>
	/// Valid when Ready is the only flag set.
	/// </summary>
	public bool IsValid => Status == READY;
}
