using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// Shows the product name and version, closed with OK.
	/// </summary>
	public class Version : Form
	{
		private Label ProductLabel;
		private Button OK;

		public Version()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			ProductLabel = new Label();
			OK = new Button();
			SuspendLayout();
			ProductLabel.Location = new Point(20, 20);
			ProductLabel.Size = new Size(260, 40);
			ProductLabel.Name = "ProductLabel";
			ProductLabel.Text = Application.ProductName + "\r\nVersion " + GetType().Assembly.GetName().Version.ToString(3);
			OK.Location = new Point(110, 70);
			OK.Size = new Size(80, 28);
			OK.Name = "OK";
			OK.Text = "OK";
			OK.DialogResult = DialogResult.OK;
			AcceptButton = OK;
			ClientSize = new Size(300, 110);
			Controls.Add(ProductLabel);
			Controls.Add(OK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Version";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Version";
			ResumeLayout(false);
		}
	}
}
