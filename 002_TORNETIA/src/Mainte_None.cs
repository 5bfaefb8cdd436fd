using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The maintenance page of a printer that has nothing to maintain. Set_None shows its own
	/// message in the same page.
	/// </summary>
	public class Mainte_None : PrinterPage
	{
		protected string Message = Properties.Resources.Mainte_None;
		private Label MessageLabel;

		public Mainte_None()
		{
			InitializeComponent();
		}

		protected override void ShowData()
		{
			MessageLabel.Text = Message;
		}

		private void InitializeComponent()
		{
			MessageLabel = new Label();
			SuspendLayout();
			MessageLabel.Location = new Point(10, 50);
			MessageLabel.Size = new Size(400, 40);
			MessageLabel.Name = "MessageLabel";
			Controls.Add(MessageLabel);
			Name = "Mainte_None";
			ResumeLayout(false);
		}
	}
}
