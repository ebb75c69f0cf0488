// Stand-in for LoMaN.IO.SerialStream, the serial-port library that ReaderThread reads the data logger
// through; no registry serves it and there is no COM port here. Open(port) opens the file or named pipe
// of that name instead (stubs/logger feeds one); the line settings and timeouts mean nothing to a pipe.
using System.IO;

namespace LoMaN.IO
{
	public class SerialStream
	{
		public enum FlowControl { Hardware }
		public enum Parity { None }
		public enum StopBits { One }

		private FileStream stream;

		public void Open(string port)
		{
			// Opened for writing too, so that a pipe never reads as ended between two frames.
			stream = new FileStream(port, FileMode.Open, FileAccess.ReadWrite);
		}

		public void SetPortSettings(uint baudRate, FlowControl flowControl, Parity parity, byte dataBits, StopBits stopBits)
		{
		}

		public void SetTimeouts(int readInterval, int readMultiplier, int readConstant, int writeMultiplier, int writeConstant)
		{
		}

		public bool Dsr
		{
			get { return stream != null; }
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}

		public void Flush()
		{
			if(stream != null)
				stream.Flush();
		}

		public void Close()
		{
			if(stream != null)
				stream.Close();
			stream = null;
		}
	}
}
