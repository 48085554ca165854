// Stand-in for System.Speech.Synthesis (Windows speech output): only the members that src/Main.cs
// calls. The spoken text is written as one line on standard output.
namespace System.Speech.Synthesis;

public class SpeechSynthesizer
{
	public void SpeakAsync(string textToSpeak)
	{
		Console.WriteLine($"Speech: {textToSpeak}");
	}
}
