using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The maintenance page of a printer that has nothing to maintain. Set_None shows its own
	/// message in the same page.
	/// </summary>
	public class Mainte_None : UserControl
	{
		protected string Message = Properties.Resources.Mainte_None;
		private Label Title;
		private Label MessageLabel;

		public Mainte_None()
		{
			InitializeComponent();
		}

		public void InitData(PrinterControl Ctrl)
		{
			Title.Text = Ctrl.PrinterName;
			MessageLabel.Text = Message;
		}

		private void InitializeComponent()
		{
			Title = new Label();
			MessageLabel = new Label();
			SuspendLayout();
			Title.BackColor = SystemColors.GradientInactiveCaption;
			Title.BorderStyle = BorderStyle.Fixed3D;
			Title.Location = new Point(0, 0);
			Title.Size = new Size(420, 24);
			Title.Name = "Title";
			MessageLabel.Location = new Point(10, 50);
			MessageLabel.Size = new Size(400, 40);
			MessageLabel.Name = "MessageLabel";
			Controls.Add(Title);
			Controls.Add(MessageLabel);
			Name = "Mainte_None";
			Size = new Size(420, 300);
			ResumeLayout(false);
		}
	}
}
