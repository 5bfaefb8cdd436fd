/*
 * Tests PrinterControl directly on COM, LPT and USB models. For each one it opens the selected
 * port, sends a request, reads the reply and closes, checking the driver queue's spooler port
 * before, during and after. Opening a missing port must show an error, return false and leave the
 * driver port as it was.
 */
using System.Linq;
using TORNETIA;
using Xunit;

public class PrinterControlTests
{
	/// <summary>
	/// This is a GS ( E request with a two-byte parameter block, then function 4 for switch 1.
	/// </summary>
	static readonly byte[] AskSwitch1 = { 0x1d, 0x28, 0x45, 2, 0, 4, 1 };

	[Theory]
	[InlineData("RP 3200", PortType.COM, "COM1", "RP3200")]
	[InlineData("RP 4150", PortType.LPT, "LPT1", "RP4150")]
	[InlineData("RP 3300", PortType.USB, "USB001", "RP3300")]
	public void WriteAndReadReachThePrinterWithTheDriverPortRedirectedMeanwhile(string model, PortType type, string port, string queue)
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			PrinterControl ctrl = UI.Get<PrinterControl>(sheet, "PrnCtrl");
			ctrl.SelectPrinter(model, port, type);
			string installed = PrtAccess.GetPrinterInfo(queue).pPortName;
			byte[] buffer;
			int count;
			Assert.True(ctrl.Open(true));
			// While the port is open, the COM and LPT queues point at FILE:, and the USB queue
			// keeps its installed port.
			Assert.Equal(type == PortType.USB ? installed : "FILE:", PrtAccess.GetPrinterInfo(queue).pPortName);
			ctrl.Write(AskSwitch1, AskSwitch1.Length);
			ctrl.Read(11, out buffer, out count);
			ctrl.Close();
			Assert.Equal(installed, PrtAccess.GetPrinterInfo(queue).pPortName);
			Assert.Equal(11, count);
			// The reply must be eleven bytes, and only its first two are checked.
			Assert.Equal(new byte[] { 0x37, 0x21 }, buffer.Take(2));
			Assert.Equal(AskSwitch1, UI.Prn(port).Skip(UI.Prn(port).Length - AskSwitch1.Length));
		}
	}

	[Theory]
	[InlineData("RP 3200", PortType.COM, "COM9")]
	[InlineData("RP 4150", PortType.LPT, "LPT9")]
	[InlineData("RP 3300", PortType.USB, "USB002")]
	public void OpeningAPortThatIsNotThereFailsWithAMessage(string model, PortType type, string port)
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			PrinterControl ctrl = UI.Get<PrinterControl>(sheet, "PrnCtrl");
			ctrl.SelectPrinter(model, port, type);
			bool opened = true;
			Assert.Equal("Error", UI.Modal(() => opened = ctrl.Open(true)));
			Assert.False(opened);
		}
	}

	[Theory]
	[InlineData("RP 3200", PortType.COM, "COM9", "RP3200")]
	[InlineData("RP 4150", PortType.LPT, "LPT9", "RP4150")]
	public void AFailedOpenPutsTheRedirectedDriverPortBack(string model, PortType type, string port, string queue)
	{
		// The queue is first pointed at the missing port itself, so a failed open must leave
		// exactly that value. The finally block restores the installed port whatever the outcome,
		// since later tests read it.
		PRINTER_INFO_2 p2 = PrtAccess.GetPrinterInfo(queue);
		string installed = p2.pPortName;
		p2.pPortName = port + ":";
		PrtAccess.SetPrinterInfo(queue, p2);
		try
		{
			using (MainSheet sheet = UI.Sheet(true))
			{
				PrinterControl ctrl = UI.Get<PrinterControl>(sheet, "PrnCtrl");
				ctrl.SelectPrinter(model, port, type);
				Assert.Equal("Error", UI.Modal(() => ctrl.Open(true)));
				Assert.Equal(port + ":", PrtAccess.GetPrinterInfo(queue).pPortName);
			}
		}
		finally
		{
			p2.pPortName = installed;
			PrtAccess.SetPrinterInfo(queue, p2);
		}
	}

	[Fact]
	public void EnumPortsListsTheSpoolersPorts()
	{
		// The list must match in this exact order, with a colon on the COM, LPT and FILE names but
		// not on the USB ones.
		Assert.Equal(new[] { "COM1:", "COM2:", "LPT1:", "LPT2:", "USB001", "USB002", "USB003", "FILE:" }, PrinterControl.EnumPorts());
	}
}
