/*
 * Keeps only the PDOP of a GSA sentence, which is Slices[15], after the mode, the fix type and the
 * twelve satellite fields.
 */
namespace TiltManager.GNSS;

/// <summary>
/// $--GSA,mode,fix type,12 satellite fields,PDOP,HDOP,VDOP.
/// </summary>
public class GsaSentence : AbstractNmeaSentence {
	public GsaSentence(string sentence) {
		Initialize(sentence, true);
		PositionalDilutionOfPrecision = ParseDouble(Slices[15]);
	}

	public double PositionalDilutionOfPrecision { get; }
}
