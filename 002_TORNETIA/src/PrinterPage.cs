using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// What the pages of the utility share: the header with the printer's name, and the bracket
	/// around every exchange with the printer.
	/// </summary>
	public class PrinterPage : UserControl
	{
		protected PrinterControl PrnCtrl;
		private Label Title;

		public PrinterPage()
		{
			InitializeComponent();
		}

		public void InitData(PrinterControl Ctrl)
		{
			PrnCtrl = Ctrl;
			Title.Text = PrnCtrl.PrinterName;
			ShowData();
		}

		/// <summary>
		/// Shows the page's own data when the page is shown; it does not talk to the printer.
		/// </summary>
		protected virtual void ShowData()
		{
		}

		/// <summary>
		/// Pauses the status monitor, opens the port, runs Exchange and closes the port again.
		/// A port that cannot be opened ends in PrinterControl.Open's message.
		/// </summary>
		protected void Transfer(Action Exchange)
		{
			PrnCtrl.WaitCursorControl.WaitCursorSet(true);
			PrnCtrl.SetStopWatchStatusFlg();
			if (PrnCtrl.Open(true))
			{
				Exchange();
				PrnCtrl.Close();
			}
			PrnCtrl.InitStopWatchStatusFlg();
			PrnCtrl.WaitCursorControl.WaitCursorSet(false);
		}

		private void InitializeComponent()
		{
			Title = new Label();
			SuspendLayout();
			Title.BackColor = SystemColors.GradientInactiveCaption;
			Title.BorderStyle = BorderStyle.Fixed3D;
			Title.Location = new Point(0, 0);
			Title.Size = new Size(420, 24);
			Title.Name = "Title";
			Controls.Add(Title);
			Size = new Size(420, 300);
			ResumeLayout(false);
		}
	}
}
