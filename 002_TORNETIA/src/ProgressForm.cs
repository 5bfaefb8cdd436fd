using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// A small window with a message and a progress bar, shown while the status monitor pauses.
	/// </summary>
	public class ProgressForm : Form
	{
		private Label Message;
		private ProgressBar Progress;

		public ProgressForm()
		{
			InitializeComponent();
		}

		public string SetTitle { set { Text = value; } }

		public string SetLabelText { set { Message.Text = value; } }

		public int SetValue { set { Progress.Value = value; } }

		private void InitializeComponent()
		{
			Message = new Label();
			Progress = new ProgressBar();
			SuspendLayout();
			Message.Location = new Point(12, 12);
			Message.Size = new Size(296, 20);
			Message.Name = "Message";
			Progress.Location = new Point(12, 40);
			Progress.Size = new Size(296, 20);
			Progress.Name = "Progress";
			ClientSize = new Size(320, 72);
			Controls.Add(Message);
			Controls.Add(Progress);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "ProgressForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
	}
}
