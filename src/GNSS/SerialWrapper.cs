namespace TiltManager.GNSS;

using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Microsoft.Win32.SafeHandles;

/// <summary>
/// Provides methods and properties that allow simple operations with a serial port.
/// </summary>
internal class SerialWrapper : IDisposable {
	/// <summary>
	/// Initializes a new instance of the SerialWrapper class using the specified port,
	/// baud rate, parity bit, number of data bits, and stop bit.
	/// </summary>
	/// <param name="portName">The port to use (for example, COM1).</param>
	/// <param name="baudRate">The baud rate.</param>
	/// <param name="parity">One of the Parity values.</param>
	/// <param name="dataBits">Data bits value.</param>
	/// <param name="stopBits">One of the StopBits values.</param>
	public SerialWrapper(string portName, int baudRate, Enums.Parity parity, byte dataBits, Enums.StopBits stopBits) {
		// Validate the various parameters.
		if (stopBits == Enums.StopBits.None) {
			// None is rejected here because ConfigureSerialPort has no mapping for it.
			throw new ArgumentException("stopBits cannot be StopBits.None", "stopBits");
		}

		if (dataBits < 5 || dataBits > 8) {
			throw new ArgumentOutOfRangeException("dataBits", "The number of data bits must be 5 to 8 bits.");
		}

		if (baudRate < 110 || baudRate > 256000) {
			throw new ArgumentOutOfRangeException("baudRate", "Invalid baud rate specified.");
		}

		// These data and stop bit pairings are refused before any handle is opened.
		if (((dataBits == 5) && (stopBits == Enums.StopBits.Two)) || ((stopBits == Enums.StopBits.OnePointFive) && (dataBits > 5))) {
			throw new ArgumentException("The use of 5 data bits with 2 stop bits is an invalid combination, as is 6, 7, or 8 data bits with 1.5 stop bits.");
		}

		PortName = portName;
		BaudRate = baudRate;
		DataBits = dataBits;
		StopBits = stopBits;
		Parity = parity;
		// uint.MaxValue is copied into both read interval and read multiplier timeouts when the
		// port is configured.
		ReadTimeout = uint.MaxValue;
		Encoding = Encoding.UTF8;
	}

	/// <summary>
	/// Initializes a new instance of the SerialWrapper class using the specified port and
	/// baud rate. The parity bit is set to None, number of data bits is set to 8, and
	/// the stop bit is set to One.
	/// </summary>
	/// <param name="portName">The port to use (for example, COM1).</param>
	/// <param name="baudRate">The baud rate.</param>
	public SerialWrapper(string portName, int baudRate) : this(portName, baudRate, Enums.Parity.None, 8, Enums.StopBits.One) {
	}

	/// <summary>
	/// Opens a new serial port connection.
	/// </summary>
	/// <returns><c>true</c> if the port was successfully opened; <c>false</c> otherwise.</returns>
	public bool Open() {
		// Bare names like COM10 need the "\\.\" device prefix for CreateFile to open them.
		string fileName = MakeFileNameFromPortName();
		// FileShare.None gives this instance exclusive access, so a second Open on the same port
		// fails while this one holds it.
		_fHandle = CreateFile(fileName, FileAccess.ReadWrite, FileShare.None, IntPtr.Zero, FileMode.Open, 0, IntPtr.Zero);
		if (_fHandle != null && !_fHandle.IsInvalid) {
			if (ConfigureSerialPort()) {
				return true;
			}

			// A handle that opened but could not be configured is released so the port is not left
			// locked.
			Close();
		}

		return false;
	}

	/// <summary>
	/// Closes the port connection and releases its handle.
	/// </summary>
	/// <returns><c>true</c> if the port was successfully closed; <c>false</c> otherwise.</returns>
	public bool Close() {
		bool closed = false;

		if (_fHandle != null && !_fHandle.IsInvalid) {
			_fHandle.Close();
			_fHandle.Dispose();
			closed = true;
		}

		return closed;
	}

	/// <summary>
	/// Writes the specified array of bytes to the serial port.
	/// </summary>
	/// <param name="data">The data to write.</param>
	/// <returns>The number of bytes written to the serial port; -1 on error.</returns>
	public int Write(byte[]? data) {
		// Only a null handle throws; a closed or invalid handle is passed on to the native call.
		FailIfNotConnected();
		if (data == null) {
			return 0;
		}

		// The last argument is a null OVERLAPPED pointer, so the call blocks until the write
		// finishes.
		if (WriteFile(_fHandle, data, data.Length, out int bytesWritten, 0)) {
			return bytesWritten;
		}

		return -1;
	}

	/// <summary>
	/// Writes the specified string, encoded with the current Encoding, to the serial port.
	/// </summary>
	/// <param name="data">The data to write.</param>
	/// <returns>The number of bytes written to the serial port; -1 on error.</returns>
	public int Write(string? data) {
		FailIfNotConnected();

		return Write(data == null ? null : Encoding.GetBytes(data));
	}

	/// <summary>
	/// Writes the specified string and the NewLine value to the output.
	/// </summary>
	/// <param name="data">The data to write.</param>
	/// <returns>The number of bytes written to the serial port; -1 on error.</returns>
	public int WriteLine(string data) {
		// An existing CRLF is not doubled; a null string goes through as null and writes nothing.
		if (data != null && !data.EndsWith("\r\n")) {
			data += "\r\n";
		}

		return Write(data);
	}

	/// <summary>
	/// Reads a certain number of bytes of data from the serial port.
	/// </summary>
	/// <param name="data">The array in which to store the data.</param>
	/// <returns>The number of bytes actually read.</returns>
	public int Read(byte[] data) {
		FailIfNotConnected();
		if (data == null) {
			return 0;
		}

		// Blocks until the timeouts set in ConfigureSerialPort expire or the buffer fills; a
		// timeout returns fewer bytes, possibly 0, rather than failing.
		if (!ReadFile(_fHandle, data, data.Length, out int bytesRead, 0)) {
			throw new Win32Exception(Marshal.GetLastWin32Error(), "P/Invoke exception while reading data");
		}

		return bytesRead;
	}

	/// <summary>
	/// Reads a number of bytes of data from the serial port and decodes them with the current Encoding.
	/// </summary>
	/// <param name="maxBytesToRead">The maximum number of bytes to read.</param>
	/// <returns>The data read from the serial port.</returns>
	public string ReadString(int maxBytesToRead) {
		if (maxBytesToRead < 1) {
			throw new ArgumentOutOfRangeException(nameof(maxBytesToRead));
		}

		// A multi-byte character split at the end of the buffer decodes wrongly, since the
		// leftover bytes are not kept for the next call.
		var buf = new byte[maxBytesToRead];
		int bytesRead = Read(buf);
		return Encoding.GetString(buf, 0, bytesRead);
	}

	/// <summary>
	/// Discards the contents of the input and output buffers of the serial port.
	/// </summary>
	/// <returns>true if successful, otherwise false.</returns>
	public bool Flush() {
		FailIfNotConnected();
		// Both receive and transmit buffers are cleared in one call (0x0008 | 0x0004).
		return PurgeComm(_fHandle, PURGE_RXCLEAR | PURGE_TXCLEAR);
	}

	/// <summary>
	/// Closes the port connection.
	/// </summary>
	public void Dispose() {
		Close();
	}

	private string MakeFileNameFromPortName() {
		return PortName.StartsWith(@"\\.\") ? PortName : @"\\.\" + PortName;
	}

	private bool ConfigureSerialPort() {
		DCB dcb = default;
		// Starts from the driver's current state so fields not set below keep their present
		// values.
		if (GetCommState(_fHandle, ref dcb)) {
			dcb.BaudRate = (uint)BaudRate;
			dcb.ByteSize = DataBits;
			// Binary mode is required by Windows for serial ports.
			dcb.fBinary = TRUE;
			// DTR is raised while the port is open.
			dcb.fDtrControl = DTR_CONTROL_ENABLE;
			dcb.fAbortOnError = FALSE;
			dcb.fTXContinueOnXoff = FALSE;
			dcb.fParity = TRUE;

			// Set the values for the Parity Check
			switch (Parity) {
			case Enums.Parity.Even:
				dcb.Parity = EVENPARITY;
				break;
			case Enums.Parity.Mark:
				dcb.Parity = MARKPARITY;
				break;
			case Enums.Parity.Odd:
				dcb.Parity = ODDPARITY;
				break;
			case Enums.Parity.Space:
				dcb.Parity = SPACEPARITY;
				break;
			case Enums.Parity.None:
			default:
				dcb.Parity = NOPARITY;
				break;
			}

			// Set the values for the Stop Bits
			switch (StopBits) {
			case Enums.StopBits.One:
				dcb.StopBits = ONESTOPBIT;
				break;
			case Enums.StopBits.OnePointFive:
				dcb.StopBits = ONE5STOPBITS;
				break;
			case Enums.StopBits.Two:
				dcb.StopBits = TWOSTOPBITS;
				break;
			default:
				throw new ArgumentException("stopBits cannot be StopBits.None");
			}

			if (SetCommState(_fHandle, ref dcb)) {
				// OK, now the serial port state is set correctly. Let's change some of the timeout values.
				var timeouts = new COMMTIMEOUTS {
					ReadIntervalTimeout = ReadTimeout,
					ReadTotalTimeoutMultiplier = ReadTimeout,
					ReadTotalTimeoutConstant = 250,
					WriteTotalTimeoutMultiplier = 0,
					WriteTotalTimeoutConstant = 0
				};

				if (SetCommTimeouts(_fHandle, ref timeouts)) {
					return true;
				}
				else {
					// could not properly set the timeouts.
					return false;
				}
			}
			else {
				// could not set the state for the serial port.
				return false;
			}
		}
		else {
			// unable to retrieve the current state of the serial port.
			return false;
		}
	}

	/// <summary>
	/// Guards the public I/O methods against use before Open.
	/// </summary>
	private void FailIfNotConnected() {
		if (_fHandle == null) {
			throw new InvalidOperationException("You must be connected to the serial port before performing this operation.");
		}
	}

	/// <summary>
	/// Gets the port for communications, including but not limited to all available COM
	/// ports.
	/// </summary>
	public string PortName { get; }

	/// <summary>
	/// Gets the baud rate for the SerialWrapper.
	/// </summary>
	public int BaudRate { get; }

	/// <summary>
	/// Gets the stop bits for the SerialWrapper.
	/// </summary>
	public Enums.StopBits StopBits { get; }

	/// <summary>
	/// Gets the parity-checking protocol.
	/// </summary>
	public Enums.Parity Parity { get; }

	/// <summary>
	/// Gets the data bits for the SerialWrapper.
	/// </summary>
	public byte DataBits { get; }

	/// <summary>
	/// Gets or sets the read time out.
	/// </summary>
	public uint ReadTimeout { get; set; }

	/// <summary>
	/// Gets or sets the encoding to use.
	/// </summary>
	public Encoding Encoding { get; set; }

	/// <summary>
	/// Gets a value indicating whether the port is open.
	/// </summary>
	public bool IsOpen => _fHandle != null && !_fHandle.IsInvalid && !_fHandle.IsClosed;

	#region Private

	/// <summary>
	/// Flags 0 opens the port for synchronous, non-overlapped I/O, which matches the 0 passed as
	/// the overlapped pointer to ReadFile and WriteFile.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern SafeFileHandle CreateFile(string fileName, [MarshalAs(UnmanagedType.U4)] FileAccess fileAccess, [MarshalAs(UnmanagedType.U4)] FileShare fileShare, IntPtr securityAttributes, [MarshalAs(UnmanagedType.U4)] FileMode creationDisposition, int flags, IntPtr template);

	// closing port
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern bool CloseHandle(SafeFileHandle hObject);

	// getting current comm port state
	[DllImport("kernel32.dll")]
	private static extern bool GetCommState(SafeFileHandle hFile, ref DCB lpDCB);

	// setting the port state
	[DllImport("kernel32.dll")]
	private static extern bool SetCommState(SafeFileHandle hFile, [In] ref DCB lpDCB);

	// setting comm port timeout values.
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern bool SetCommTimeouts(SafeFileHandle hFile, ref COMMTIMEOUTS lpCommTimeouts);

	// reading from the port
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern bool ReadFile(SafeFileHandle hFile, byte[] lpBuffer, int nNumberOfBytesToRead, out int lpNumberOfBytesRead, int lpOverlapped);

	// writing to the port
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern bool WriteFile(SafeFileHandle hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, out int lpNumberOfBytesWritten, int lpOverlapped);

	// erase the contents of communications resource
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern bool PurgeComm(SafeFileHandle hFile, int dwFlags);

	/// <summary>
	/// These values must match the Win32 PurgeComm flags.
	/// </summary>
	private const int PURGE_TXCLEAR = 0x0004;
	private const int PURGE_RXCLEAR = 0x0008;

	private const byte TRUE = 0x01;
	private const byte FALSE = 0x00;

	private const byte DTR_CONTROL_ENABLE = 0x01;

	// Constants for parity
	private const byte EVENPARITY = 2,
	          MARKPARITY = 3,
	          NOPARITY = 0,
	          ODDPARITY = 1,
	          SPACEPARITY = 4;

	// Constants for stop bits
	private const byte ONE5STOPBITS = 1,
	          ONESTOPBIT = 0,
	          TWOSTOPBITS = 2;

	/// <summary>
	/// Field order and types must match the Win32 COMMTIMEOUTS layout for marshaling.
	/// </summary>
	private struct COMMTIMEOUTS {
		public uint ReadIntervalTimeout;
		public uint ReadTotalTimeoutMultiplier;
		public uint ReadTotalTimeoutConstant;
		public uint WriteTotalTimeoutMultiplier;
		public uint WriteTotalTimeoutConstant;
	}

	/// <summary>
	/// Declared to be passed by reference to GetCommState and SetCommState, so field order and
	/// sizes decide what the native side reads and writes.
	/// </summary>
	private struct DCB {
		/* Structure size*/
		public int DCBlength;

		/* Baudrate at which running*/
		public uint BaudRate;

		/* Flags*/
		public uint Flags;

		/* Reserved*/
		public ushort wReserved;

		/* Minimum Xon */
		public ushort XonLim;

		/* Minimum Xoff*/
		public ushort XoffLim;

		/* Byte Size*/
		public byte ByteSize;

		/* Parity*/
		public byte Parity;

		/* Stop bits*/
		public byte StopBits;

		/* XON char*/
		public sbyte XonChar;

		/* XOFF char*/
		public sbyte XoffChar;

		/* Error replacement char*/
		public sbyte ErrorChar;

		/* End of Input Char*/
		public sbyte EofChar;

		/* Received Event Char*/
		public sbyte EvtChar;

		/* Reserved; Do Not Use*/
		public ushort wReserved1;

		/* Fields for Flags Bitfield: each reads and writes its bits of the packed Flags word*/
		public uint fBinary { get => GetBits(0, 1); set => SetBits(0, 1, value); }

		public uint fParity { get => GetBits(1, 1); set => SetBits(1, 1, value); }

		public uint fOutxCtsFlow { get => GetBits(2, 1); set => SetBits(2, 1, value); }

		public uint fOutxDsrFlow { get => GetBits(3, 1); set => SetBits(3, 1, value); }

		public uint fDtrControl { get => GetBits(4, 2); set => SetBits(4, 2, value); }

		public uint fDsrSensitivity { get => GetBits(6, 1); set => SetBits(6, 1, value); }

		public uint fTXContinueOnXoff { get => GetBits(7, 1); set => SetBits(7, 1, value); }

		public uint fOutX { get => GetBits(8, 1); set => SetBits(8, 1, value); }

		public uint fInX { get => GetBits(9, 1); set => SetBits(9, 1, value); }

		public uint fErrorChar { get => GetBits(10, 1); set => SetBits(10, 1, value); }

		public uint fNull { get => GetBits(11, 1); set => SetBits(11, 1, value); }

		public uint fRtsControl { get => GetBits(12, 2); set => SetBits(12, 2, value); }

		public uint fAbortOnError { get => GetBits(14, 1); set => SetBits(14, 1, value); }

		private uint GetBits(int shift, int width) => (Flags >> shift) & ((1u << width) - 1);

		private void SetBits(int shift, int width, uint value) {
			uint mask = ((1u << width) - 1) << shift;
			Flags = (Flags & ~mask) | ((value << shift) & mask);
		}
	}

	private SafeFileHandle? _fHandle;

	#endregion

	/// <summary>
	/// Provides simple enums for the StopBits and Parity enums.
	/// </summary>
	public class Enums {
		/// <summary>
		/// Specifies the number of stop bits used.
		/// </summary>
		public enum StopBits {
			/// <summary>No stop bit is used. This value cannot be used for a SerialWrapper.</summary>
			None = 0,

			/// <summary>One stop bit is used.</summary>
			One = 1,

			/// <summary>Two stop bits are used.</summary>
			Two = 2,

			/// <summary>1.5 stop bits are used.</summary>
			OnePointFive = 3
		}

		/// <summary>
		/// Specifies the type of parity-checking protocol.
		/// </summary>
		public enum Parity {
			/// <summary>No parity check occurs.</summary>
			None = 0,

			/// <summary>Sets the parity bit so that the count of bits set is an odd number.</summary>
			Odd = 1,

			/// <summary>Sets the parity bit so that the count of bits set is an even number.</summary>
			Even = 2,

			/// <summary>Leaves the parity bit set to 1.</summary>
			Mark = 3,

			/// <summary>Leaves the parity bit set to 0.</summary>
			Space = 4
		}
	}
}
