using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The settings page the model pages share: the memory switches MSW1 to MSW8, each shown as
	/// 8 characters of 0 or 1, read from and written to the printer with GS ( E.
	/// </summary>
	public class Set_Printer : PrinterPage
	{
		private TextBox[] Switch = new TextBox[8];
		private Button ReadButton;
		private Button WriteButton;

		public Set_Printer()
		{
			InitializeComponent();
		}

		private static byte[] Command(params byte[] Data)
		{
			// GS ( E pL pH followed by fn and its parameters.
			byte[] cmd = new byte[5 + Data.Length];
			cmd[0] = 0x1d; cmd[1] = 0x28; cmd[2] = 0x45;
			cmd[3] = (byte)Data.Length; cmd[4] = 0;
			Data.CopyTo(cmd, 5);
			return cmd;
		}

		// The switches are read or written between GS ( E fn 1 (IN) and fn 2 (OUT).
		private void Send(Action Switches)
		{
			byte[] In = Command(1, 0x49, 0x4e);
			byte[] Out = Command(2, 0x4f, 0x55, 0x54);
			Transfer(delegate
			{
				PrnCtrl.Write(In, In.Length);
				Switches();
				PrnCtrl.Write(Out, Out.Length);
			});
		}

		private void ReadButton_Click(object sender, EventArgs e)
		{
			Send(delegate
			{
				for (byte n = 1; n <= 8; n++)
				{
					byte[] cmd = Command(4, n);
					byte[] buffer;
					int count;
					PrnCtrl.Write(cmd, cmd.Length);
					// The answer is 37h 21h, the 8 characters of the switch and NUL.
					PrnCtrl.Read(11, out buffer, out count);
					if (count >= 10 && buffer[0] == 0x37 && buffer[1] == 0x21)
					{
						Switch[n - 1].Text = Encoding.ASCII.GetString(buffer, 2, 8);
					}
				}
			});
		}

		private void WriteButton_Click(object sender, EventArgs e)
		{
			foreach (TextBox box in Switch)
			{
				if (!Regex.IsMatch(box.Text, "^[01]{8}$"))
				{
					MessageBox.Show(Properties.Resources.Setting_Invalid, Properties.Resources.MBTitle_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					box.Focus();
					return;
				}
			}
			Send(delegate
			{
				for (byte n = 1; n <= 8; n++)
				{
					byte[] data = new byte[10];
					data[0] = 3;
					data[1] = n;
					Encoding.ASCII.GetBytes(Switch[n - 1].Text, 0, 8, data, 2);
					byte[] cmd = Command(data);
					PrnCtrl.Write(cmd, cmd.Length);
				}
			});
		}

		private void InitializeComponent()
		{
			ReadButton = new Button();
			WriteButton = new Button();
			SuspendLayout();
			for (int i = 0; i < 8; i++)
			{
				Label label = new Label();
				label.Location = new Point(10 + 200 * (i / 4), 43 + 30 * (i % 4));
				label.Size = new Size(60, 20);
				label.Text = "MSW" + (i + 1);
				Switch[i] = new TextBox();
				Switch[i].Location = new Point(70 + 200 * (i / 4), 40 + 30 * (i % 4));
				Switch[i].Size = new Size(100, 20);
				Switch[i].MaxLength = 8;
				Switch[i].Name = "MSW" + (i + 1);
				Switch[i].Text = "00000000";
				Controls.Add(label);
				Controls.Add(Switch[i]);
			}
			ReadButton.Location = new Point(10, 170);
			ReadButton.Size = new Size(100, 28);
			ReadButton.Name = "ReadButton";
			ReadButton.Text = "Read";
			ReadButton.Click += new EventHandler(ReadButton_Click);
			WriteButton.Location = new Point(120, 170);
			WriteButton.Size = new Size(100, 28);
			WriteButton.Name = "WriteButton";
			WriteButton.Text = "Write";
			WriteButton.Click += new EventHandler(WriteButton_Click);
			Controls.Add(ReadButton);
			Controls.Add(WriteButton);
			Name = "Set_Printer";
			ResumeLayout(false);
		}
	}
}
