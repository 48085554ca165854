/*
 * Defines a sentence type that passes its text and a flag to the inherited Initialize, plus two
 * event-argument classes carrying either a parsed sentence or raw text.
 */
namespace TiltManager.GNSS;

using System;

public class NmeaSentence : AbstractNmeaSentence {
	/// <summary>
	/// SentenceFactory.Parse passes nmea as false for sentences that start with '@'.
	/// </summary>
	public NmeaSentence(string sentence, bool nmea = true) {
		Initialize(sentence, nmea);
	}
}

public class NmeaSentenceReceivedArgs : EventArgs {
	public AbstractNmeaSentence NmeaSentence { get; private set; }

	public NmeaSentenceReceivedArgs(AbstractNmeaSentence nmeaSentence) {
		NmeaSentence = nmeaSentence;
	}
}

public class RawSentenceReceivedArgs : EventArgs {
	public string Sentence { get; private set; }

	public RawSentenceReceivedArgs(string sentence) {
		Sentence = sentence;
	}
}
