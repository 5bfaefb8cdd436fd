/*
 * Tests Form1, which reports a printer's status. It checks the default names on start, the fields
 * reported as ON, and the error text for an unknown printer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class StatusSampleTests
{
	const string Printer = "TVS Electronics RP 3200";

	/// <summary>
	/// Passing null keeps the name the form starts with.
	/// </summary>
	static string GetStatus(string printer)
	{
		using (Form1 form = new Form1())
		{
			form.Show();
			if (printer != null) UI.Get<TextBox>(form, "TextBox1").Text = printer;
			UI.Click(form, "Button1");
			return UI.Get<TextBox>(form, "TextBox2").Text;
		}
	}

	[Fact]
	public void StartFillsTheDefaultNames()
	{
		using (Form1 form = new Form1())
		{
			form.Show();
			Assert.Equal(Printer, UI.Get<TextBox>(form, "TextBox1").Text);
			Assert.Equal(Printer, UI.Get<TextBox>(form, "TextBox3").Text);
		}
	}

	[Fact]
	public void GetStatusShowsTheFieldsTheStatusFileNames()
	{
		// The status file names fields one per line. The result must show 16 lines, with exactly
		// these two ending in :ON.
		File.WriteAllText(UI.State(Printer + ".status"), "dwDoorOpen\ndwPaperEndErrorL\n");
		try
		{
			string[] lines = GetStatus(null).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(16, lines.Length);
			Assert.Equal(new[] { "dwDoorOpen:ON", "dwPaperEndErrorL:ON" }, lines.Where(l => l.EndsWith(":ON")));
		}
		finally
		{
			File.Delete(UI.State(Printer + ".status"));
		}
	}

	[Fact]
	public void GetStatusOfAnUnknownPrinterFailsToInit()
	{
		Assert.Equal("MON_InitCZStsMonLib Error", GetStatus("RP 9999"));
	}
}
