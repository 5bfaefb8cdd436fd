/*
 * Test helpers that drive the utility's forms as a user would, reaching private members through
 * reflection and controls by name. Sheet starts the main window, Page selects an entry in FuncList
 * and returns the control shown in panel1, and Choose uses page 0 to pick a model and interface.
 * Modal runs an action while a timer watches for the modal window that action opens. State and Prn
 * read the files a printer stub writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TORNETIA;

// Reaches the programs' forms as a user would: their controls, buttons and modal windows.
static class UI
{
	const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Get<T>(object o, string name)
	{
		// Walks the base types because GetField does not return private fields declared in a base
		// class; a field wins over a property of the same name.
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, All);
			if (f != null) return (T)f.GetValue(o);
			PropertyInfo p = t.GetProperty(name, All);
			if (p != null) return (T)p.GetValue(o);
		}
		throw new MissingMemberException(name);
	}

	public static T Find<T>(Control root, string name) where T : Control
	{
		// Searches all descendants; Single throws on zero or several matches.
		return (T)root.Controls.Find(name, true).Single();
	}

	public static void Click(Control root, string name)
	{
		Find<Button>(root, name).PerformClick();
	}

	// Runs open; the first modal window it shows goes to answer, or is closed. Gives its caption.
	public static string Modal(Action open, Action<Form> answer = null)
	{
		string caption = null;
		Timer timer = new Timer { Interval = 100 };
		// WinForms timer ticks only while open pumps messages, as a modal dialog does.
		timer.Tick += delegate
		{
			Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
			if (f == null) return;
			// Stopped before answering so one call handles only one window.
			timer.Stop();
			caption = f.Text;
			if (answer != null) answer(f); else f.Close();
		};
		timer.Start();
		try { open(); }
		finally { timer.Stop(); }
		return caption;
	}

	public static string State(string name)
	{
		return Path.Combine(Environment.GetEnvironmentVariable("PRINTER_STUB_DIR") ?? "/tmp/printer-stub", name);
	}

	public static byte[] Prn(string port)
	{
		return File.Exists(State(port + ".prn")) ? File.ReadAllBytes(State(port + ".prn")) : new byte[0];
	}

	// The utility as it starts; fresh: with nothing saved from an earlier start.
	public static MainSheet Sheet(bool fresh)
	{
		// False keeps a missing key from throwing.
		if (fresh) Registry.CurrentUser.DeleteSubKeyTree(PrinterControl.subKey, false);
		MainSheet sheet = new MainSheet();
		sheet.Show();
		return sheet;
	}

	public static void Choose(MainSheet sheet, string model, string iface)
	{
		Control page = Page(sheet, 0);
		Find<ComboBox>(page, "PrinterList").SelectedItem = model;
		Find<RadioButton>(page, "IF_" + iface).Checked = true;
	}

	public static Control Page(MainSheet sheet, int index)
	{
		Get<ListBox>(sheet, "FuncList").SelectedIndex = index;
		// Relies on the selected page being panel1's first control.
		return Get<Panel>(sheet, "panel1").Controls[0];
	}
}
