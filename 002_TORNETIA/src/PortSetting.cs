using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The Detail dialog of one interface: the ports whose names start with the interface's
	/// prefix, shown without the trailing colon as PrinterControl names them. OK stores the
	/// choice in PrnCtrl; Cancel changes nothing.
	/// </summary>
	public class PortSetting : Form
	{
		public PrinterControl PrnCtrl;
		private string Prefix;
		protected ComboBox PortList;
		private Button OK;
		private Button Cancel;

		protected PortSetting(string PortPrefix, string Title)
		{
			Prefix = PortPrefix;
			InitializeComponent();
			Text = Title;
		}

		protected override void OnLoad(EventArgs e)
		{
			foreach (string Port in PrinterControl.EnumPorts())
			{
				if (Port.StartsWith(Prefix))
				{
					PortList.Items.Add(Port.TrimEnd(':'));
				}
			}
			PortList.SelectedItem = PrnCtrl.PortName;
			base.OnLoad(e);
		}

		protected virtual void SaveData()
		{
		}

		private void OK_Click(object sender, EventArgs e)
		{
			if (PortList.SelectedIndex != -1)
			{
				PrnCtrl.PortName = PortList.SelectedItem.ToString();
			}
			SaveData();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Adds a label and a drop-down list of Items in the next row, above the buttons.
		/// </summary>
		protected ComboBox AddList(string Caption, object[] Items)
		{
			int y = 20 + 30 * (Controls.Count / 2 - 1);
			Label label = new Label();
			label.Location = new Point(12, y + 3);
			label.Size = new Size(90, 20);
			label.Text = Caption;
			ComboBox list = new ComboBox();
			list.DropDownStyle = ComboBoxStyle.DropDownList;
			list.Location = new Point(110, y);
			list.Size = new Size(150, 21);
			list.Items.AddRange(Items);
			Controls.Add(label);
			Controls.Add(list);
			OK.Top = Cancel.Top = y + 40;
			ClientSize = new Size(280, y + 80);
			return list;
		}

		private void InitializeComponent()
		{
			OK = new Button();
			Cancel = new Button();
			SuspendLayout();
			OK.Size = Cancel.Size = new Size(80, 28);
			OK.Left = 90;
			Cancel.Left = 180;
			OK.Name = "OK";
			OK.Text = "OK";
			OK.Click += new EventHandler(OK_Click);
			Cancel.Name = "Cancel";
			Cancel.Text = "Cancel";
			Cancel.DialogResult = DialogResult.Cancel;
			Controls.Add(OK);
			Controls.Add(Cancel);
			AcceptButton = OK;
			CancelButton = Cancel;
			PortList = AddList("Port", new object[0]);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
