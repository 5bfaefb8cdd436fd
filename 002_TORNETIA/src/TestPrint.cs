using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The test print page: prints the printer's model, interface and port, then feeds and cuts.
	/// </summary>
	public class TestPrint : PrinterPage
	{
		private Label PrintText;
		private Button PrintButton;

		public TestPrint()
		{
			InitializeComponent();
		}

		protected override void ShowData()
		{
			PrintText.Text = MakeText();
		}

		private string MakeText()
		{
			string text = "Model: " + PrnCtrl.PrinterName + "\n"
				+ "Interface: " + PrnCtrl.porttype + "\n"
				+ "Port: " + PrnCtrl.PortName + "\n";
			if (PrnCtrl.porttype == PortType.COM)
			{
				text += PrnCtrl.ComInfo.BaudRate + " baud, " + PrnCtrl.ComInfo.DataBits + " data bits\n"
					+ "Stop bits: " + PrnCtrl.ComInfo.StopBits + ", parity: " + PrnCtrl.ComInfo.Parity
					+ ", handshake: " + PrnCtrl.ComInfo.Handshake + "\n";
			}
			return text;
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			// ESC @, the text, a feed, and GS V 66 0 (feed and cut).
			byte[] text = Encoding.ASCII.GetBytes("Test print\n" + MakeText() + "\n\n\n");
			byte[] data = new byte[2 + text.Length + 4];
			data[0] = 0x1b; data[1] = 0x40;
			text.CopyTo(data, 2);
			data[data.Length - 4] = 0x1d; data[data.Length - 3] = 0x56; data[data.Length - 2] = 66;
			Transfer(() => PrnCtrl.Write(data, data.Length));
		}

		private void InitializeComponent()
		{
			PrintText = new Label();
			PrintButton = new Button();
			SuspendLayout();
			PrintText.Location = new Point(10, 40);
			PrintText.Size = new Size(400, 100);
			PrintText.Name = "PrintText";
			PrintButton.Location = new Point(10, 150);
			PrintButton.Size = new Size(100, 28);
			PrintButton.Name = "PrintButton";
			PrintButton.Text = "Print";
			PrintButton.Click += new EventHandler(PrintButton_Click);
			Controls.Add(PrintText);
			Controls.Add(PrintButton);
			Name = "TestPrint";
			ResumeLayout(false);
		}
	}
}
