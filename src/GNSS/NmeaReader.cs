namespace TiltManager.GNSS;

using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

/// <summary>
/// Carries a failure met while opening or reading the port.
/// </summary>
public class NmeaReaderExceptionArgs : EventArgs {
	public Exception Exception { get; private set; }

	public NmeaReaderExceptionArgs(Exception exception) {
		Exception = exception;
	}
}

/// <summary>
/// Reads the receiver's port on a background thread and raises one event for each sentence that
/// passes SentenceFactory. Events are raised on that thread. Optionally every received line is
/// forwarded to an output port, GGA replaced with the tilt-corrected position.
/// </summary>
public class NmeaReader {
	public event EventHandler<NmeaSentenceReceivedArgs>? NmeaSentenceReceived;

	public event EventHandler<NmeaReaderExceptionArgs>? ErrorReceived;

	public event EventHandler? DeviceLost;

	/// <summary>
	/// One open port and its reading thread; Close only marks it closed, so it never waits for a
	/// thread that may be inside a handler's Control.Invoke.
	/// </summary>
	private sealed class Session {
		public SerialWrapper Port = null!;
		public SerialWrapper? Output;
		public bool ReplaceGGA;
		public ImuSentence? LastValidImu;
		public volatile bool Closed;
	}

	private Session? _session;

	public bool IsOpen => _session?.Port.IsOpen == true;

	public bool Open(string port, int baudRate) => Open(port, baudRate, null, 0, false);

	/// <summary>
	/// Returns whether the ports opened; a port that cannot be opened raises ErrorReceived.
	/// </summary>
	public bool Open(string port, int baudRate, string? outputPort, int outputBaudRate, bool replaceGGA) {
		var session = new Session { ReplaceGGA = replaceGGA };
		try {
			session.Port = OpenPort(port, baudRate);
			if (outputPort != null) {
				session.Output = OpenPort(outputPort, outputBaudRate);
			}
		}
		catch (Exception e) {
			session.Port?.Close();
			ErrorReceived?.Invoke(this, new NmeaReaderExceptionArgs(e));
			return false;
		}

		_session = session;
		new Thread(() => Read(session)) { IsBackground = true, Name = "NmeaReader " + port }.Start();
		return true;
	}

	/// <summary>
	/// Writes @GNSS,command*CRC8 and CR LF, framed as the receiver's '@' replies are.
	/// </summary>
	public void Send(string command) {
		var frame = "@GNSS," + command;
		var crc = SentenceFactory.ComputeCrc8(Encoding.ASCII.GetBytes(frame));
		_session?.Port.WriteLine($"{frame}*{crc:X2}");
	}

	public void Close() {
		var session = _session;
		_session = null;
		if (session != null) {
			session.Closed = true;
			session.Port.Close();
			session.Output?.Close();
		}
	}

	private static SerialWrapper OpenPort(string port, int baudRate) {
		var serial = new SerialWrapper(port, baudRate);
		if (!serial.Open()) {
			throw new IOException($"The port {port} cannot be opened.");
		}

		return serial;
	}

	private void Read(Session session) {
		var pending = new StringBuilder();
		while (!session.Closed) {
			try {
				pending.Append(session.Port.ReadString(1024));
			}
			catch (Exception e) {
				// A failed read means the device went away; anything after Close is expected.
				if (!session.Closed) {
					if (e is Win32Exception) {
						DeviceLost?.Invoke(this, EventArgs.Empty);
					}
					else {
						ErrorReceived?.Invoke(this, new NmeaReaderExceptionArgs(e));
					}
				}

				return;
			}

			// Complete lines are handled; a line still arriving stays pending.
			var lines = pending.ToString().Split('\n');
			pending.Clear().Append(lines[lines.Length - 1]);
			for (var i = 0; i < lines.Length - 1; i++) {
				var line = lines[i].Trim();
				if (line.Length != 0 && !session.Closed) {
					try {
						Handle(session, line);
					}
					catch (Exception e) {
						ErrorReceived?.Invoke(this, new NmeaReaderExceptionArgs(e));
					}
				}
			}
		}
	}

	private void Handle(Session session, string line) {
		var sentence = SentenceFactory.Parse(line);
		if (sentence is ImuSentence { IsValid: true } imu) {
			session.LastValidImu = imu;
		}

		if (session.Output != null) {
			if (session.ReplaceGGA && sentence is GgaSentence && session.LastValidImu != null) {
				line = ReplaceGGA(line, session.LastValidImu);
			}

			session.Output.WriteLine(line);
		}

		if (sentence != null) {
			NmeaSentenceReceived?.Invoke(this, new NmeaSentenceReceivedArgs(sentence));
		}
	}

	/// <summary>
	/// Puts the corrected position that Main shows (latitude, longitude, altitude plus pole height)
	/// into a GGA line, keeps its other fields and gives it a new checksum.
	/// </summary>
	internal static string ReplaceGGA(string gga, ImuSentence imu) {
		var fields = gga.Substring(1, gga.IndexOf('*') - 1).Split(',');
		fields[2] = imu.DegreesToDM(imu.Latitude).ToString("0000.0000000", CultureInfo.InvariantCulture);
		fields[3] = imu.Latitude < 0 ? "S" : "N";
		fields[4] = imu.DegreesToDM(imu.Longitude).ToString("00000.0000000", CultureInfo.InvariantCulture);
		fields[5] = imu.Longitude < 0 ? "W" : "E";
		fields[9] = (imu.AltitudeInMeters + imu.PoleHeight).ToString("F3", CultureInfo.InvariantCulture);
		var payload = string.Join(",", fields);
		return $"${payload}*{SentenceFactory.ComputeChecksum(Encoding.ASCII.GetBytes(payload)):X2}";
	}
}
