/*
 * Reads a GST sentence through the base Initialize and keeps its three position standard
 * deviations, which are Slices[6] to [8]; the rms and the error-ellipse fields are skipped.
 */
namespace TiltManager.GNSS;

/// <summary>
/// $--GST,time,rms,major,minor,orientation,latitude sd,longitude sd,altitude sd, in metres.
/// </summary>
public class GstSentence : AbstractNmeaSentence {
	public GstSentence(string sentence) {
		Initialize(sentence, true);
		LatitudeSd = ParseDouble(Slices[6]);
		LongitudeSd = ParseDouble(Slices[7]);
		AltitudeSd = ParseDouble(Slices[8]);
	}

	public double LatitudeSd { get; }

	public double LongitudeSd { get; }

	public double AltitudeSd { get; }
}
