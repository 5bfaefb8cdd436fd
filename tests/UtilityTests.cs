/*
 * Tests the main sheet itself: the start-up layout, and how choosing a model and interface changes
 * the header, the registry and the maintenance page. It also checks that the choice outlives a
 * restart, and covers the serial detail and version dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using TORNETIA;
using Xunit;

public class UtilityTests
{
	/// <summary>
	/// The header is the model and port joined by a slash, for example RP 3300/USB001.
	/// </summary>
	static string Header(MainSheet sheet)
	{
		return UI.Get<Label>(sheet, "printer_name").Text + "/" + UI.Get<Label>(sheet, "interface_name").Text;
	}

	[Fact]
	public void StartShowsTheFunctionListHeaderAndInformationPage()
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			Assert.Equal(5, UI.Get<ListBox>(sheet, "FuncList").Items.Count);
			Assert.NotNull(UI.Get<PictureBox>(sheet, "pictureBox1").Image);
			Assert.Equal("RP 3300/USB001", Header(sheet));
			// At start the panel must hold exactly one page, the printer setting one.
			Assert.IsType<PrinterSetting>(UI.Get<Panel>(sheet, "panel1").Controls.Cast<Control>().Single());
		}
	}

	[Fact]
	public void Rp35OnUsbTakesThePortOfItsInstalledPrinterAndHasNoMaintenance()
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			UI.Choose(sheet, "RP 35", "USB");
			Assert.Equal("RP 35/USB002", Header(sheet));
			// The chosen USB port is also written to the PortName value under the USB subkey.
			Assert.Equal("USB002", Registry.CurrentUser.OpenSubKey(PrinterControl.subKey + "\\USB").GetValue("PortName"));
			Assert.IsType<Mainte_None>(UI.Page(sheet, 3));
		}
	}

	[Fact]
	public void TheChoiceSavedOnCloseComesBackOnTheNextStart()
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			UI.Choose(sheet, "RP 4150", "Parallel");
			sheet.Close();
		}
		// This sheet is made with false, unlike the first, and must show what the closed sheet
		// saved.
		using (MainSheet sheet = UI.Sheet(false))
		{
			Assert.Equal("RP 4150/LPT1", Header(sheet));
			Assert.True(UI.Find<RadioButton>(sheet, "IF_Parallel").Checked);
		}
	}

	[Fact]
	public void SerialDetailOkStoresTheLineSettingsAndCancelDoesNot()
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			PrinterControl ctrl = UI.Get<PrinterControl>(sheet, "PrnCtrl");
			UI.Choose(sheet, "RP 3200", "Serial");
			UI.Modal(() => UI.Click(sheet, "Detail"), dialog =>
			{
				UI.Get<ComboBox>(dialog, "BaudRate").SelectedItem = 19200;
				UI.Get<ComboBox>(dialog, "ParityList").SelectedItem = System.IO.Ports.Parity.Even;
				UI.Click(dialog, "OK");
			});
			// Cancel must drop the 2400 chosen here, so the earlier 19200 and Even parity stay in
			// ComInfo and in the registry.
			UI.Modal(() => UI.Click(sheet, "Detail"), dialog =>
			{
				UI.Get<ComboBox>(dialog, "BaudRate").SelectedItem = 2400;
				UI.Click(dialog, "Cancel");
			});
			Assert.Equal(19200, ctrl.ComInfo.BaudRate);
			Assert.Equal(System.IO.Ports.Parity.Even, ctrl.ComInfo.Parity);
			Assert.Equal(19200, Registry.CurrentUser.OpenSubKey(PrinterControl.subKey + "\\COM").GetValue("BaudRate"));
		}
	}

	[Fact]
	public void VersionOpensItsDialog()
	{
		using (MainSheet sheet = UI.Sheet(true))
		{
			Assert.Equal("Version", UI.Modal(() => UI.Click(sheet, "button_Version")));
		}
	}
}
