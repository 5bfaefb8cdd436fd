using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The maintenance page: reads the printer's counters of lines fed and cuts with GS g 2.
	/// </summary>
	public class Maintenance : PrinterPage
	{
		private Label FeedLabel;
		private Label CutLabel;
		private TextBox FeedCount;
		private TextBox CutCount;
		private Button ReadButton;

		public Maintenance()
		{
			InitializeComponent();
		}

		private string ReadCounter(byte n)
		{
			// The answer is 5Fh, the counter in decimal digits and NUL.
			byte[] cmd = { 0x1d, 0x67, 0x32, 0, n, 0 };
			byte[] buffer;
			int count;
			PrnCtrl.Write(cmd, cmd.Length);
			PrnCtrl.Read(out buffer, out count);
			if (count < 2 || buffer[0] != 0x5f)
			{
				return "";
			}
			return Encoding.ASCII.GetString(buffer, 1, count - 1).TrimEnd('\0');
		}

		private void ReadButton_Click(object sender, EventArgs e)
		{
			Transfer(delegate
			{
				FeedCount.Text = ReadCounter(20);
				CutCount.Text = ReadCounter(50);
			});
		}

		private void InitializeComponent()
		{
			FeedLabel = new Label();
			CutLabel = new Label();
			FeedCount = new TextBox();
			CutCount = new TextBox();
			ReadButton = new Button();
			SuspendLayout();
			FeedLabel.Location = new Point(10, 43);
			FeedLabel.Size = new Size(100, 20);
			FeedLabel.Text = "Lines fed";
			FeedCount.Location = new Point(120, 40);
			FeedCount.Size = new Size(120, 20);
			FeedCount.Name = "FeedCount";
			FeedCount.ReadOnly = true;
			CutLabel.Location = new Point(10, 73);
			CutLabel.Size = new Size(100, 20);
			CutLabel.Text = "Cuts";
			CutCount.Location = new Point(120, 70);
			CutCount.Size = new Size(120, 20);
			CutCount.Name = "CutCount";
			CutCount.ReadOnly = true;
			ReadButton.Location = new Point(10, 110);
			ReadButton.Size = new Size(100, 28);
			ReadButton.Name = "ReadButton";
			ReadButton.Text = "Read";
			ReadButton.Click += new EventHandler(ReadButton_Click);
			Controls.Add(FeedLabel);
			Controls.Add(FeedCount);
			Controls.Add(CutLabel);
			Controls.Add(CutCount);
			Controls.Add(ReadButton);
			Name = "Maintenance";
			ResumeLayout(false);
		}
	}
}
