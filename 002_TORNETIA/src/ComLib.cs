using System;

namespace TORNETIA
{
	/// <summary>
	/// A serial port opened through the Win32 comm API (Win32Com).
	/// </summary>
	public class ComLib
	{
		private IntPtr hCom = Win32Com.INVALID_HANDLE_VALUE;

		/// <summary>
		/// StopBits, Parity and Handshake take the codes PrinterControl.Open makes: 0, 1 or 2 stop
		/// bit codes as in the DCB, 0 none, 1 odd or 2 even parity, and 0 none or 1 XOn/XOff.
		/// The timeouts are in milliseconds; bDtr raises DTR while the port is open.
		/// </summary>
		public bool Open(string PortName, uint BaudRate, byte DataBits, byte StopBits, byte Parity, byte Handshake,
			uint ReadTimeout, uint WriteTimeout, bool bDtr)
		{
			Close();
			hCom = Win32Com.CreateFile(PortName, Win32Com.GENERIC_READ | Win32Com.GENERIC_WRITE, 0, IntPtr.Zero,
				Win32Com.OPEN_EXISTING, 0, IntPtr.Zero);
			if (hCom == Win32Com.INVALID_HANDLE_VALUE)
			{
				return false;
			}
			Win32Com.DCB dcb = new Win32Com.DCB();
			dcb.DCBlength = (uint)System.Runtime.InteropServices.Marshal.SizeOf(dcb);
			Win32Com.GetCommState(hCom, ref dcb);
			dcb.BaudRate = BaudRate;
			dcb.ByteSize = DataBits;
			dcb.StopBits = StopBits;
			dcb.Parity = Parity;
			// fBinary, fParity, fDtrControl (enable), and fOutX/fInX for XOn/XOff.
			dcb.Flags = 0x0001 | (Parity != 0 ? 0x0002u : 0) | (bDtr ? 0x0010u : 0) | (Handshake == 1 ? 0x0300u : 0);
			dcb.XonChar = 0x11;
			dcb.XoffChar = 0x13;
			Win32Com.COMMTIMEOUTS to = new Win32Com.COMMTIMEOUTS();
			to.ReadTotalTimeoutConstant = ReadTimeout;
			to.WriteTotalTimeoutConstant = WriteTimeout;
			if (!Win32Com.SetCommState(hCom, ref dcb) || !Win32Com.SetCommTimeouts(hCom, ref to))
			{
				Close();
				return false;
			}
			return true;
		}

		public bool PurgeComm(uint Flags)
		{
			return Win32Com.PurgeComm(hCom, Flags);
		}

		public bool ClearCommError(out uint Errors, out Win32Com.COMSTAT Stat)
		{
			return Win32Com.ClearCommError(hCom, out Errors, out Stat);
		}

		public bool Read(byte[] Buffer, int Count, out int Readed)
		{
			uint n;
			bool rc = Win32Com.ReadFile(hCom, Buffer, (uint)Count, out n, IntPtr.Zero);
			Readed = (int)n;
			return rc;
		}

		public bool Write(byte[] Buffer, int Count)
		{
			uint n;
			return Win32Com.WriteFile(hCom, Buffer, (uint)Count, out n, IntPtr.Zero) && n == Count;
		}

		public void Close()
		{
			if (hCom != Win32Com.INVALID_HANDLE_VALUE)
			{
				Win32Com.CloseHandle(hCom);
				hCom = Win32Com.INVALID_HANDLE_VALUE;
			}
		}
	}
}
