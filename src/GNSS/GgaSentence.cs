namespace TiltManager.GNSS;

using System;
using System.Globalization;

/// <summary>
/// $--GGA,time,lat,N|S,lon,E|W,quality,satellites,hdop,altitude,M,...: the receiver's own fix.
/// Without a fix the coordinates are empty and read as NaN.
/// </summary>
public class GgaSentence : AbstractNmeaSentence {
	/// <summary>
	/// The GGA quality indicator, 0 to 9.
	/// </summary>
	public enum FixQuality { Invalid, GpsFix, DgpsFix, PpsFix, Rtk, FloatRtk, Estimated, User, SWLM, SBAS }

	public GgaSentence(string sentence) {
		Initialize(sentence, true);
		Latitude = Slices[2].Length == 0 ? double.NaN : ParseCoordinateAsDegrees(Slices[2], Slices[3]);
		Longitude = Slices[4].Length == 0 ? double.NaN : ParseCoordinateAsDegrees(Slices[4], Slices[5]);
		Fix = (FixQuality)Convert.ToInt32(Slices[6], CultureInfo.InvariantCulture);
		NumberOfSatellites = Convert.ToInt32(Slices[7], CultureInfo.InvariantCulture);
		AltitudeInMeters = ParseDouble(Slices[9]);
	}

	public double Latitude { get; }

	public double Longitude { get; }

	public FixQuality Fix { get; }

	public int NumberOfSatellites { get; }

	public double AltitudeInMeters { get; }
}
