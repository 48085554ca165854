namespace TiltManager.GNSS;

/// <summary>
/// The receiver's reply to a command: @GNSS,GET|SET,command,status[,value]*CRC8. Status is "OK"
/// on success; callers read the value as Slices[4].
/// </summary>
public class GnssSentence : AbstractNmeaSentence {
	public GnssSentence(string sentence) {
		Initialize(sentence, false);
		Direction = Slices[1];
		Command = Slices[2];
		Status = Slices[3];
	}

	public string Direction { get; }

	public string Command { get; }

	public string Status { get; }
}
