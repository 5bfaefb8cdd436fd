/*
 * Reads and writes an installed printer's level-2 settings through the Windows spooler API.
 * GetPrinterInfo opens the printer with default access, asks GetPrinter for the buffer size, then
 * fetches and copies the PRINTER_INFO_2 data, closing the handle in every case. SetPrinterInfo
 * opens the printer requesting PRINTER_ALL_ACCESS and writes a whole PRINTER_INFO_2 back. Both
 * report failures by throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace TORNETIA
{
	public class PrtAccess
	{
		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool OpenPrinter(string pPrinterName,
											   out IntPtr hPrinter,
											   IntPtr pDefault);

		[DllImport("winspool.drv", SetLastError = true)]
		private static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.drv", SetLastError = true)]
		private static extern bool GetPrinter(IntPtr hPrinter,
											  Int32 dwLevel,
											  IntPtr pPrinter,
											  Int32 cbBuf,
											  out	Int32 pcbNeeded);

		[DllImport("winspool.drv", SetLastError = true)]
		private static extern bool SetPrinter(IntPtr hPrinter,
											  Int32 dwLevel,
											  IntPtr pPrinter,
											  Int32 command);
		/// <summary>
		/// Holds the requested access that SetPrinterInfo marshals into unmanaged memory and hands
		/// to OpenPrinter; the datatype and device-mode pointers are left null.
		/// </summary>
		public struct PRINTER_DEFAULTS
		{
			public IntPtr pDatatype;
			public IntPtr pDevMode;
			public uint DesiredAccess;
		}
		public static uint PRINTER_ALL_ACCESS = 0x000f000c;

		/// <summary>
		/// The first GetPrinter call only sizes the buffer, and a size of zero or less throws with
		/// the Failure_Memory resource text; the finally block frees the buffer even when it was
		/// never allocated.
		/// </summary>
		public static PRINTER_INFO_2 GetPrinterInfo(string printerName)
		{
			IntPtr hPrinter;
			if(!OpenPrinter(printerName,out hPrinter,IntPtr.Zero))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			
			PRINTER_INFO_2 pInfo2;
			IntPtr pInfo = IntPtr.Zero;
			try
			{
				int pcbNeeded;
				GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out pcbNeeded);
				if(pcbNeeded <= 0)
				{
					throw new Exception(TORNETIA.Properties.Resources.Failure_Memory);
				}
				pInfo = Marshal.AllocHGlobal(pcbNeeded);
				int cbNeeded;
				if(!GetPrinter(hPrinter,2,pInfo,pcbNeeded,out cbNeeded))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
				pInfo2 = (PRINTER_INFO_2)Marshal.PtrToStructure(pInfo,
												typeof(PRINTER_INFO_2));
			}
			finally
			{
				ClosePrinter(hPrinter);
				Marshal.FreeHGlobal(pInfo);
			}
			return pInfo2;
		}

		public static bool SetPrinterInfo(string printerName,PRINTER_INFO_2 Info2)
		{
			// Returns true or throws, because a failed open or SetPrinter raises Win32Exception;
			// false is never returned.
			bool rc = false;
			PRINTER_DEFAULTS pdefaults;

			pdefaults.pDatatype = IntPtr.Zero;
			pdefaults.pDevMode = IntPtr.Zero;
			pdefaults.DesiredAccess = PRINTER_ALL_ACCESS;

			IntPtr pd = Marshal.AllocHGlobal(Marshal.SizeOf(pdefaults));
			Marshal.StructureToPtr(pdefaults, pd, false);
			IntPtr hPrinter;
			if (!OpenPrinter(printerName, out hPrinter, pd))
			{
				// The error code is taken before the buffer is freed, which may overwrite it.
				int error = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal(pd);
				throw new Win32Exception(error);
			}
			IntPtr pInfo = IntPtr.Zero;

			try
			{
				pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(Info2));
				Marshal.StructureToPtr(Info2, pInfo, false);
				// Level 2 with command 0 writes the marshalled settings back as a whole, so every
				// field of Info2 is applied, not only the changed port.
				if(!SetPrinter(hPrinter,2,pInfo,0))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
				rc = true;
			}
			finally
			{
				ClosePrinter(hPrinter);
				Marshal.FreeHGlobal(pd);
				Marshal.FreeHGlobal(pInfo);
			}
			return rc;
		}
	}
}
