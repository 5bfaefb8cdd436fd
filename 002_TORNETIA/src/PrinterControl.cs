/*
 * Lets the program talk directly to one of four built-in printer models over a serial, parallel or
 * USB port. It chooses the model and port, keeps port settings in the current user's registry, and
 * opens, reads, writes and closes the port through native libraries. A caller selects a printer
 * and port, calls Open, exchanges bytes with Write and Read, then calls Close; porttype decides
 * which native path each of these takes. For serial and parallel ports, Open moves any installed
 * printer queue on that port to FILE:, and Close or a failed Open puts it back. The stop-watch
 * flag pair brackets work on bidirectional models with a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TORNETIA
{
	public class PrinterControl
	{
		/// <summary>
		/// Native entry points for the parallel path; the handle from LPTPortOpen is kept in hPort
		/// and passed to the read, write, status and close calls.
		/// </summary>
		[DllImport("LPTPORTMON.DLL", CharSet=CharSet.Ansi)]
		static extern bool LPTPortOpen(ref IntPtr pPortHandle, string lpPortName);

		[DllImport("LPTPORTMON.DLL", CharSet=CharSet.Ansi)]
		static extern bool LPTPortClose(IntPtr hPort);

		[DllImport("LPTPORTMON.DLL", CharSet=CharSet.Ansi)]
		static extern int LPTPortWrite(IntPtr hPort, byte[] pBuffer, uint cbBuf, ref uint pcbWritten);

		[DllImport("LPTPORTMON.DLL", CharSet=CharSet.Ansi)]
		static extern int LPTPortRead(IntPtr hPort, [Out]byte[] pBuffer, uint cbBuf, ref uint pcbRead);

		[DllImport("LPTPORTMON.DLL", CharSet=CharSet.Ansi)]
		static extern bool LPTPortStatus(IntPtr hPort, ref byte pBuffer);
		/// <summary>
		/// Native entry points for the USB path; these calls take no handle argument, and Open,
		/// Read, Write and Close use them whenever porttype is USB.
		/// </summary>
		[DllImport("USBPRINT.DLL", CharSet=CharSet.Ansi)]
		static extern int USB_OpenPort(string DriverName, int PortNo);

		[DllImport("USBPRINT.DLL", CharSet = CharSet.Ansi)]
		static extern bool USB_SendData(byte[] Data, uint DataSize);

		[DllImport("USBPRINT.DLL", CharSet = CharSet.Ansi)]
		static extern bool USB_GetData(byte[] Buff, uint BuffSize, ref uint RecvSize);

		[DllImport("USBPRINT.DLL", CharSet = CharSet.Ansi)]
		static extern bool USB_ClosePort();
			
		/// <summary>
		/// Spooler port enumeration, called twice by the public EnumPorts overload: once to size
		/// the buffer and once to fill it.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto)]
		private static extern bool EnumPorts(string pName,
			 int level,
			 IntPtr bufptr,
			 int cbBuf,
			 out int pcbNeeded,
			 out int pcReturned);


		/// <summary>
		/// Registry path under HKEY_CURRENT_USER whose COM, LPT and USB subkeys each keep a
		/// PortName; the COM subkey also keeps the serial settings.
		/// </summary>
		public static string subKey = "SoftWare\\LANNOVEX Electronics\\RPUTIL";

		//--------------------------
		public PrinterType printertype;
		public string PrinterName;
		/// <summary>
		/// Driver names of the selected model: Open tries each one for USB, and ChangeDriversPort
		/// matches installed printers against each one, while the bidirectional check and the
		/// stop-watch flag use only the first.
		/// </summary>
		public string[] DriverNames;
		/// <summary>
		/// True when the selected model or an installed printer on its first driver has
		/// bidirectional support; the stop-watch flag methods do nothing while it is false.
		/// </summary>
		public bool bBIDI;

		public PortType porttype;
		public string PortName;
		/// <summary>
		/// Serial settings used by Open for COM; LoadSerialSetting fills them from the registry and
		/// SavePortInfo writes them back.
		/// </summary>
		public ComInfo ComInfo = new ComInfo();

		private ComLib	Com32 = new ComLib();

		struct PrinterModel
		{
			public string PrinterName;
			public string [] DriverName;
			public PrinterType type;
			public bool bBIDI;
		}
		public const uint PRINTER_ATTRIBUTE_ENABLE_BIDI = 0x00000800;

		/// <summary>
		/// Installed printer whose port ChangeDriversPort moved to FILE:, and the port it had
		/// before; RestoreDriversPort uses and clears both, and empty strings mean there is nothing
		/// to restore.
		/// </summary>
		string ChangedPrinterName = "";
		string OriginalPortName = "";
		/// <summary>
		/// The four built-in models, filled in the constructor and searched by name in
		/// SelectPrinter.
		/// </summary>
		private PrinterModel[] List;


		/// <summary>
		/// Parallel port handle set by LPTPortOpen in Open and used by every later LPT call.
		/// </summary>
		public IntPtr hPort;
		/// <summary>
		/// Created by SetStopWatchStatusFlg and closed by InitStopWatchStatusFlg when bShow is
		/// true.
		/// </summary>
		public ProgressForm progressDlg;

		public WaitCursorControl WaitCursorControl = new WaitCursorControl();

		/// <summary>
		/// When false, the stop-watch flag methods skip the progress dialog but still call the
		/// native flag function and sleep.
		/// </summary>
		public bool bShow = true;
		/// <summary>
		/// Starts on the first model over port USB001 with 9600 baud, 8 data bits, one stop bit, no
		/// parity and no handshake; bBIDI keeps its default of false.
		/// </summary>
		public PrinterControl()
		{
			List = new PrinterModel[4];
			List[0].PrinterName = "RP 3300";
			List[0].DriverName = new string[1] { "LANNOVEX Electronics RP 3300" };
			List[0].type = PrinterType.CT_S851;
			List[0].bBIDI = false;

			List[1].PrinterName = "RP 3200";
			List[1].DriverName = new string[1] { "LANNOVEX Electronics RP 3200" };
			List[1].type = PrinterType.CT_S601;
			List[1].bBIDI = false;

			List[2].PrinterName = "RP 4150";
			List[2].DriverName = new string[1] { "LANNOVEX Electronics RP 4150" };
			List[2].type = PrinterType.CT_S4000;
			List[2].bBIDI = false;

			List[3].PrinterName = "RP 35";
			List[3].DriverName = new string[1] { "LANNOVEX Electronics RP 35" };
			List[3].type = PrinterType.CD_S500;
			List[3].bBIDI = false;

			printertype = List[0].type;
			PrinterName = List[0].PrinterName;
			DriverNames = List[0].DriverName;
			porttype = PortType.USB;
			PortName = "USB001";
			ComInfo.BaudRate = 9600;
			ComInfo.DataBits = 8;
			ComInfo.StopBits = StopBits.One;
			ComInfo.Parity = Parity.None;
			ComInfo.Handshake = Handshake.None;
		}

		/// <summary>
		/// Returns the names of the ports the local spooler reports at level 1. The first call
		/// passes no buffer and only learns the byte count needed, and the second fills a buffer of
		/// that size. Each PORT_INFO_1 entry is read by moving the pointer forward by the struct's
		/// marshalled size.
		/// </summary>
		public static string[] EnumPorts()
		{
			string[] rv;
			int needed, returned = 0;
			EnumPorts(null, 1, IntPtr.Zero, 0, out needed, out returned);
			IntPtr pPorts = Marshal.AllocHGlobal(needed + 1);
			EnumPorts(null, 1, pPorts, needed, out needed, out returned);
			rv = new String[returned];
			IntPtr tmpPtr = pPorts;
			for (int cnt = 0; cnt < returned; ++cnt)
			{
				PORT_INFO_1 pi =
					(PORT_INFO_1)Marshal.PtrToStructure(
										tmpPtr, typeof(PORT_INFO_1));
				tmpPtr = (IntPtr)((long)tmpPtr + Marshal.SizeOf(
										 typeof(PORT_INFO_1)));
				rv[cnt] = pi.pName;
			}
			Marshal.FreeHGlobal(pPorts);
			return rv;
		}
		/// <summary>
		/// Selects the model by name, then sets the port name and type as given, and loads the
		/// serial settings from the registry for COM.
		/// </summary>
		public void SelectPrinter(string Name,string Port,PortType Type)
		{
			SelectPrinter(Name);
			PortName		= Port;
			porttype		= Type;
			if(porttype == PortType.COM)
			{
				LoadSerialSetting();
			}
		}
		//----------------------
		public void SelectPrinter(string Name,PortType Type)
		{
			SelectPrinter(Name);
			// Only a change of port type reloads the port name; if Type equals the current
			// porttype, PortName and ComInfo stay as they are.
			if(porttype != Type)
			{
				RegistryKey	key = null;

				porttype	= Type;
				switch(porttype)
				{
					case PortType.COM:
						// A missing COM key gives COM1 and leaves ComInfo unchanged; otherwise the
						// saved port name and serial settings are loaded.
						key = Registry.CurrentUser.OpenSubKey(subKey + "\\COM");
						if(key != null)
						{
							PortName		= (string)key.GetValue("PortName", "COM1");
							key.Close();
							LoadSerialSetting();
						}
						else
						{
							PortName		= "COM1";
						}
						break;
					case PortType.LPT:
						key = Registry.CurrentUser.OpenSubKey(subKey + "\\LPT");
						if(key != null)
						{
							PortName		= (string)key.GetValue("PortName","LPT1");
							key.Close();
						}
						else
						{
							PortName		= "LPT1";
						}
						break;
					case PortType.USB:
						key = Registry.CurrentUser.OpenSubKey(subKey + "\\USB");
						if(key != null)
						{
							PortName		= (string)key.GetValue("PortName","USB001");
							key.Close();
						}
						else
						{
							PortName		= "USB001";
						}
						break;
				}
			}
		}
		//---------------------------
		private void SelectPrinter(string Name)
		{
			// Defaults used when Name matches none of the four models.
			PrinterName= "RP 3300";
			printertype=PrinterType.CT_S851;

			foreach(PrinterModel Printer in List)
			{
				if(Printer.PrinterName == Name)
				{
					PrinterName = Printer.PrinterName;
					DriverNames = Printer.DriverName;
					printertype = Printer.type;
					bBIDI		= Printer.bBIDI;

					// bBIDI turns true if any installed printer using this model's first driver has
					// bidirectional support enabled. GetPrinterInfo throws if a printer cannot be
					// opened.
					foreach(string InstalledPrinter in PrinterSettings.InstalledPrinters)
					{
						PRINTER_INFO_2 p2 = PrtAccess.GetPrinterInfo(InstalledPrinter);
						if(p2.pDriverName == DriverNames[0]&&(p2.Attributes & PRINTER_ATTRIBUTE_ENABLE_BIDI)!=0)
						{
							bBIDI = true;
						}
					}
					break;
				}
			}
		}
		//-----------------------
		private void LoadSerialSetting()
		{
			// Reads the values SavePortInfo writes, where enums are stored as integers and cast
			// back here; any missing value takes the same default as the constructor.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey + "\\COM");
			if(key != null)
			{
				ComInfo.BaudRate	= (int)key.GetValue("BaudRate", 9600);
				ComInfo.DataBits	= (int)key.GetValue("DataBits", 8);
				ComInfo.StopBits	= (StopBits)key.GetValue("StopBits",StopBits.One);
				ComInfo.Parity		= (Parity)key.GetValue("Parity", Parity.None);
				ComInfo.Handshake	= (Handshake)key.GetValue("Handshake", Handshake.None);
				key.Close();
			}
		}

		//------------
		public void SavePortInfo()
		{
			RegistryKey	key = null;
			// Writes only the subkey of the current port type, creating it if needed, so the
			// settings of the other port types stay as they were.
			switch(porttype)
			{
				case PortType.COM:
					key = Registry.CurrentUser.CreateSubKey(subKey + "\\COM");
					if(key != null)
					{
						key.SetValue("PortName", PortName);
						key.SetValue("BaudRate", ComInfo.BaudRate);
						key.SetValue("DataBits", ComInfo.DataBits);
						key.SetValue("StopBits", (int)ComInfo.StopBits);
						key.SetValue("Parity", (int)ComInfo.Parity);
						key.SetValue("Handshake", (int)ComInfo.Handshake);
						key.Close();
					}
					break;
				case PortType.LPT:
					key = Registry.CurrentUser.CreateSubKey(subKey + "\\LPT");
					if(key != null)
					{
						key.SetValue("PortName", PortName);
						key.Close();
					}
					break;
				case PortType.USB:
					key = Registry.CurrentUser.CreateSubKey(subKey + "\\USB");
					if(key != null)
					{
						key.SetValue("PortName", PortName);
						key.Close();
					}
					break;
			}
		}
		//---------------------------
		public class CZStsMonLib
		{
			/// <summary>
			/// Native call that sets or clears a flag for the given driver name; both callers
			/// ignore its return value.
			/// </summary>
			[DllImport("TVSEStsMonLib.dll")]
			public static extern uint MON_SetStopWatchStatusFlg([MarshalAs(UnmanagedType.LPWStr)] string DrvName, bool flg);
		}
		//---------------------------
		public void SetStopWatchStatusFlg()
		{
			// Must run before InitStopWatchStatusFlg when bShow is true, because that method
			// updates and closes the dialog created here. The dialog goes to 10, the flag is set,
			// the dialog goes to 30, and then there is a 200 ms pause.
			if(bBIDI)
			{
				if(bShow)
				{
					progressDlg = new ProgressForm();
					progressDlg.SetTitle = Properties.Resources.Progress_Title;
					progressDlg.SetLabelText = Properties.Resources.Progress_Message;
					progressDlg.SetValue = 10;
					progressDlg.Show();
					progressDlg.Refresh();
				}
				CZStsMonLib.MON_SetStopWatchStatusFlg(DriverNames[0], true);
				if(bShow)
				{
					progressDlg.SetValue = 30;
					progressDlg.Refresh();
				}
				System.Threading.Thread.Sleep(200);
			}
		}
		//----------
		public void InitStopWatchStatusFlg()
		{
			// Second half of the pair: the dialog goes to 70, the flag is cleared, the dialog goes
			// to 100 with a 300 ms pause, then a further 200 ms pause, and then the dialog closes.
			if(bBIDI)
			{
				if(bShow)
				{
					progressDlg.SetValue = 70;
					progressDlg.Refresh();
				}
				CZStsMonLib.MON_SetStopWatchStatusFlg(DriverNames[0], false);
				if(bShow)
				{
					progressDlg.SetValue = 100;
					progressDlg.Refresh();
					System.Threading.Thread.Sleep(300);
				}
				System.Threading.Thread.Sleep(200);
				if(bShow)
				{
					progressDlg.Close();
				}
			}
		}

		//-----------------------
		public bool Open(bool bClear)
		{
			// Opens the port of the current type and returns whether it worked. With bClear,
			// pending data is discarded first: COM purges both queues, LPT drains reads, and USB
			// sends a query and waits for a matching reply.
			bool rc = true;

			switch (porttype)
			{
				case PortType.COM:
					// Runs before the port is opened, so an installed printer on the same COM port
					// has already been moved to FILE:.
					ChangeDriversPort();
					// The stop bits, parity and handshake enums are mapped to the byte codes
					// Com32.Open takes, and any value without its own case, such as mark parity,
					// becomes 0.
					byte StopBits = 0;
					switch(ComInfo.StopBits)
					{
						case System.IO.Ports.StopBits.One:
							StopBits = 0;break;
						case System.IO.Ports.StopBits.OnePointFive:
							StopBits = 1;break;
						case System.IO.Ports.StopBits.Two:
							StopBits = 2;break;
						default:StopBits =0;break;
					}
					byte Parity =0;
					switch(ComInfo.Parity)
					{
						case System.IO.Ports.Parity.None:
							Parity = 0;break;
						case System.IO.Ports.Parity.Odd:
							Parity = 1;break;
						case System.IO.Ports.Parity.Even:
							Parity = 2;break;
						default:Parity = 0;break;
					}
					byte Handshake =0;
					switch(ComInfo.Handshake)
					{
						case System.IO.Ports.Handshake.None:
							Handshake = 0;break;
						case System.IO.Ports.Handshake.XOnXOff:
							Handshake = 1;break;
						default:Handshake = 0;break;
					}
					rc = Com32.Open(PortName, (uint)ComInfo.BaudRate,(byte)ComInfo.DataBits,StopBits,Parity,Handshake,1000,60000,true);
					if(bClear && rc)
					{
						Com32.PurgeComm(Win32Com.PURGE_TXCLEAR|Win32Com.PURGE_RXCLEAR);
					}
					break;
				case PortType.LPT:
					ChangeDriversPort();
					// The name is passed with a colon added, so LPT1 becomes LPT1:.
					rc = LPTPortOpen(ref hPort, PortName + ":");
					if(rc)
					{
						System.Threading.Thread.Sleep(100);
						if(bClear)
						{
							uint size = 0;
							byte [] buff = new byte[16];
							// Reads 16 bytes at a time and throws them away until a read returns
							// nothing, then waits 300 ms.
							do
							{
								size =0;
								LPTPortRead(hPort, buff, 16, ref size);
							} while(size > 0);
							System.Threading.Thread.Sleep(300);
						}
					}
					break;
				case PortType.USB:
					// The port number is the text after the first three characters: USB001 gives 1
					// and USB010 gives 10. A name of three characters or fewer gives 0, and a
					// suffix that is not a number makes Convert.ToInt32 throw.
					int PortNo = PortName.Length>3 ? Convert.ToInt32(PortName.Substring(3)) : 0;
					rc = false;
					// Tries each driver name in turn and stops at the first one for which
					// USB_OpenPort returns 0.
					foreach(string DriverName in DriverNames)
					{
						int ret = USB_OpenPort(DriverName,PortNo);
						if(ret == 0)
						{
							rc = true;
							break;
						}
					}
					if(bClear && rc)
					{
						// The reply is read in 60-byte pieces until it contains one of the three
						// key strings. A failed send or read, or a read that brings nothing, closes
						// the port and ends the loop.
						byte [] Send = {0x1d,0x49,0x42};
						byte [] Recv = new byte[60];
						uint Length = (uint)Send.GetLength(0);
						uint RecvSize = 0;
						string Key1 = "_CITIZEN";
						string Key2 = "_CBM";
						string Key3 = "_LANNOVEX Electronics";

						// Failures in this clearing exchange return false at once, without
						// RestoreDriversPort and without the error box below.
						if(!USB_SendData(Send,Length))
						{
							USB_ClosePort();
							return false;
						}
						do
						{
							if(!USB_GetData(Recv,60,ref RecvSize) || RecvSize == 0)
							{
								USB_ClosePort();
								return false;
							}
							string result = Encoding.UTF8.GetString(Recv);
							if(result.Contains(Key1) || result.Contains(Key2) || result.Contains(Key3))
							{
								break;
							}
						} while(true);
					}
					break;
			}
			if(!rc)
			{
				// Puts back any port moved by ChangeDriversPort before the failure is reported.
				RestoreDriversPort();
				MessageBox.Show(TORNETIA.Properties.Resources.Failure_Port, TORNETIA.Properties.Resources.MBTitle_Error, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return rc;
		}
		//----------------------
		private UInt16 GetPortAddress()
		{
			// Maps the number after the first three characters of PortName to a fixed address: 2
			// gives 0x3bc, 3 gives 0x278, and 1 or any other number gives 0x378. For example, LPT2
			// gives 0x3bc.
			UInt16 PortAddress;
			int lPort = PortName.Length > 3 ? Convert.ToInt32(PortName.Substring(3)) : 0;
			switch(lPort)
			{
				case 1:
					PortAddress = 0x378;
					break;
				case 2:
					PortAddress = 0x3bc;
					break;
				case 3:
					PortAddress = 0x278;
					break;
				default:
					PortAddress = 0x378;
					break;
			}
			return PortAddress;
		}
		//-----------------
		public void Close()
		{
			// COM and LPT also put back the driver port that Open moved to FILE:; USB only closes.
			switch (porttype)
			{
				case PortType.COM:
					Com32.Close();
					RestoreDriversPort();
					break;
				case PortType.LPT:
					LPTPortClose(hPort);
					RestoreDriversPort();
					break;
				case PortType.USB:
					USB_ClosePort();
					break;
			}
		}
		//------------------
		public void Read(out byte[] buffer, out int count)
		{
			// Reads whatever has arrived, without a known length; if nothing arrives on COM,
			// buffer stays null and count stays 0.
			buffer = null;
			count = 0;
			switch (porttype)
			{
				case PortType.COM:
				{
					int prev = 0;
					uint lerr;
					Win32Com.COMSTAT comStat;
					// Polls the input queue up to 30 times, 100 ms apart, and stops once the queue
					// is non-empty and unchanged since the last poll. For example, counts of 0, 12
					// and 12 stop at the third poll and read 12 bytes. If the queue keeps growing,
					// the last count seen after about 3 s is read.
					for(int ii = 0;ii < 30;ii++)
					{
						if(!Com32.ClearCommError(out lerr,out comStat))
						{
							break;
						}
						int now = (int)comStat.cbInQue;
						if(now > 0 && prev == now)
						{
							break;
						}
						prev = now;
						System.Threading.Thread.Sleep(100);
					}

					if(prev > 0)
					{
						int readed = 0;
						buffer = new byte[prev];
						Com32.Read(buffer, prev, out readed);
						count = readed;
					}
					break;
				}
				case PortType.LPT:
				{
					uint bytesRead = 0;
					// LPT and USB each make a single read of up to 256 bytes, and count is
					// whatever the native call reported.
					buffer = new byte[256];
					LPTPortRead(hPort, buffer, 256, ref bytesRead);
					count = (int)bytesRead;
					break;
				}
				case PortType.USB:
				{
					uint bytesRead = 0;
					buffer = new byte[256];
					USB_GetData(buffer,256,ref bytesRead);
					count = (int)bytesRead;
					break;
				}
			}
		}

		//------------------
		public void Read(int need, out byte[] buffer, out int count)
		{
			// On COM, polls every 100 ms for up to 30 tries until at least need bytes are queued,
			// then reads need bytes; if that never happens, buffer stays null and count 0. LPT and
			// USB make one read of up to need bytes, and LPT then pauses 100 ms.
			buffer = null;
			count = 0;
			switch (porttype)
			{
				case PortType.COM:
				{
					for (int retry = 0; retry < 30; retry++)
					{
						uint Errors;
						Win32Com.COMSTAT comStat;
						if (Com32.ClearCommError(out Errors, out comStat))
						{
							int inQueue = (int)comStat.cbInQue;
							if (inQueue >= need)
							{
								int readed = 0;
								buffer = new byte[need];
								Com32.Read(buffer, need, out readed);
								count = readed;
								break;
							}
						}
						System.Threading.Thread.Sleep(100);
					}
					break;
				}
				case PortType.LPT:
				{
					uint bytesRead = 0;
					buffer = new byte[need];
					LPTPortRead(hPort, buffer, (uint)need, ref bytesRead);
					count = (int)bytesRead;
					System.Threading.Thread.Sleep(100);
					break;
				}
				case PortType.USB:
				{
					uint bytesRead = 0;
					buffer = new byte[need];
					USB_GetData(buffer, (uint)need, ref bytesRead);
					count = (int)bytesRead;
					break;
				}
			}
		}

		//-----------------
		public void Write(byte[] buffer, int count)
		{
			// Sends count bytes from buffer on the current port; the native results and the
			// written byte count are not passed back to the caller.
			switch (porttype)
			{
				case PortType.COM:
				{
					Com32.Write(buffer, count);
					break;
				}
				case PortType.LPT:
				{
					uint ByteWritten = 0;
                    LPTPortWrite(hPort, buffer, (uint)count, ref ByteWritten);
					break;
				}
				case PortType.USB:
				{
					USB_SendData(buffer, (uint)count);
					break;
				}
			}
		}
		//--------------
		public bool IsBusy()
		{
			// Starts as busy, so a failed LPT status read counts as busy, while COM and USB always
			// report not busy. On LPT the port is free only when bit 0x40 of the status byte is
			// set.
			bool rc = true;
			switch (porttype)
			{
				case PortType.COM:
					rc = false;
					break;
				case PortType.LPT:
				{
					byte Status = 0;
					if(LPTPortStatus(hPort,ref Status))
					{
						if((Status & 0x40)==0x40)
						{
							rc = false;
						}
					}
					break;
				}
				case PortType.USB:
				{
					rc = false;
					break;
				}
			}
			return rc;
		}

		/// <summary>
		/// Waits count × 100 ms only on LPT, so 5 gives 500 ms; other port types return at once.
		/// </summary>
		public void RecvWait(int count)
		{
			switch (porttype)
			{
				case PortType.LPT:
				{
					System.Threading.Thread.Sleep(count*100);
					break;
				}
			}
		}

		public void RecvWait(PortType waitport,int msec)
		{
			// Sleeps for msec only when the current port type is waitport.
			if(porttype == waitport)
			{
				System.Threading.Thread.Sleep(msec);
			}
		}

		//--------------------
		private void ChangeDriversPort()
		{
			// For COM and LPT, finds the first installed printer that uses one of DriverNames and
			// sits on PortName. It moves that printer to FILE: and records its name and old port
			// for RestoreDriversPort. Exceptions from GetPrinterInfo or SetPrinterInfo are not
			// caught and leave this method.
			foreach (string DriverName in DriverNames)
			{
				foreach (string InstalledPrinter in PrinterSettings.InstalledPrinters)
				{
					PRINTER_INFO_2 p2 = PrtAccess.GetPrinterInfo(InstalledPrinter);
					if (p2.pDriverName == DriverName)
					{
						string CurrentPort = p2.pPortName;
						switch (porttype)
						{
						case PortType.COM:
						case PortType.LPT:
							// The driver port is compared without its trailing colon, so "COM1"
							// matches "COM1:" and "COM10" matches "COM10:". A port name shorter
							// than four characters never matches.
							if (PortName.Length >= 4 && PortName == CurrentPort.TrimEnd(':'))
							{
								ChangedPrinterName = InstalledPrinter;
								OriginalPortName = p2.pPortName;
								p2.pPortName = "FILE:";
								PrtAccess.SetPrinterInfo(InstalledPrinter, p2);
								return;
							}
							break;
						}
					}
				}
			}
		}
		//上記メソッドで変更したドライバポート名を復帰する
		void RestoreDriversPort()
		{
			// Writes back the recorded port only when both names are set, and always clears them,
			// so a second call does nothing.
			if (ChangedPrinterName.Length > 0
			 && OriginalPortName.Length > 0)
			{
				PRINTER_INFO_2 p2 = PrtAccess.GetPrinterInfo(ChangedPrinterName);
				p2.pPortName = OriginalPortName;
				PrtAccess.SetPrinterInfo(ChangedPrinterName, p2);
			}
			ChangedPrinterName = "";
			OriginalPortName = "";
		}
	}

}
