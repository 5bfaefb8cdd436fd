using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TORNETIA
{
	/// <summary>
	/// The logo page: a BMP or PNG image, registered in the printer as an NV bit image with
	/// FS q. The chosen file is kept in the registry for the next start.
	/// </summary>
	public class Logo : PrinterPage
	{
		private string FileName;
		private Label FileLabel;
		private PictureBox Preview;
		private Button ChooseButton;
		private Button RegisterButton;

		public Logo()
		{
			InitializeComponent();
		}

		protected override void ShowData()
		{
			if (FileName == null)
			{
				RegistryKey key = Registry.CurrentUser.OpenSubKey(PrinterControl.subKey);
				string saved = key == null ? null : (string)key.GetValue("LogoFile");
				if (saved != null && File.Exists(saved))
				{
					ShowImage(saved);
				}
			}
		}

		public void SaveLogoData()
		{
			if (FileName != null)
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(PrinterControl.subKey);
				key.SetValue("LogoFile", FileName);
				key.Close();
			}
		}

		private void ShowImage(string Name)
		{
			Preview.Image = new Bitmap(Name);
			FileName = Name;
			FileLabel.Text = Name;
		}

		private void ChooseButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Image files (*.bmp;*.png)|*.bmp;*.png";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ShowImage(dialog.FileName);
			}
		}

		/// <summary>
		/// FS q 1 xL xH yL yH d...: x and y count 8 dots; the dots go column by column, each
		/// column top to bottom in bytes whose highest bit is the top dot. A dark pixel prints.
		/// </summary>
		private byte[] MakeImageData()
		{
			Bitmap image = (Bitmap)Preview.Image;
			int x = (image.Width + 7) / 8;
			int y = (image.Height + 7) / 8;
			byte[] data = new byte[7 + x * y * 8];
			data[0] = 0x1c; data[1] = 0x71; data[2] = 1;
			data[3] = (byte)x; data[4] = (byte)(x >> 8);
			data[5] = (byte)y; data[6] = (byte)(y >> 8);
			for (int col = 0; col < image.Width; col++)
			{
				for (int row = 0; row < image.Height; row++)
				{
					Color c = image.GetPixel(col, row);
					if (c.A >= 128 && c.R * 299 + c.G * 587 + c.B * 114 < 128000)
					{
						data[7 + col * y + row / 8] |= (byte)(0x80 >> (row % 8));
					}
				}
			}
			return data;
		}

		private void RegisterButton_Click(object sender, EventArgs e)
		{
			if (Preview.Image == null)
			{
				MessageBox.Show(Properties.Resources.Logo_NoImage, Properties.Resources.MBTitle_Warning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			byte[] data = MakeImageData();
			Transfer(() => PrnCtrl.Write(data, data.Length));
		}

		private void InitializeComponent()
		{
			FileLabel = new Label();
			Preview = new PictureBox();
			ChooseButton = new Button();
			RegisterButton = new Button();
			SuspendLayout();
			ChooseButton.Location = new Point(10, 35);
			ChooseButton.Size = new Size(100, 28);
			ChooseButton.Name = "ChooseButton";
			ChooseButton.Text = "Image...";
			ChooseButton.Click += new EventHandler(ChooseButton_Click);
			RegisterButton.Location = new Point(120, 35);
			RegisterButton.Size = new Size(100, 28);
			RegisterButton.Name = "RegisterButton";
			RegisterButton.Text = "Register";
			RegisterButton.Click += new EventHandler(RegisterButton_Click);
			FileLabel.Location = new Point(10, 70);
			FileLabel.Size = new Size(400, 20);
			FileLabel.Name = "FileLabel";
			Preview.BorderStyle = BorderStyle.FixedSingle;
			Preview.Location = new Point(10, 95);
			Preview.Size = new Size(400, 195);
			Preview.SizeMode = PictureBoxSizeMode.Zoom;
			Preview.Name = "Preview";
			Controls.Add(ChooseButton);
			Controls.Add(RegisterButton);
			Controls.Add(FileLabel);
			Controls.Add(Preview);
			Name = "Logo";
			ResumeLayout(false);
		}
	}
}
