/*
 * Lets the user choose a printer from a fixed list and a port interface (serial, parallel or USB),
 * writing each choice into a shared PrinterControl and refreshing the parent MainSheet. InitData
 * must run first, once the control sits on a MainSheet, to supply that controller and mirror its
 * current state in the widgets. Every printer or interface change runs UpdateInfo, which records
 * and saves the choice, then SelectUsbPort, which for USB takes the port name from an installed
 * printer with a matching driver. The Detail button opens a settings dialog for the current port
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;



namespace TORNETIA
{
	public class PrinterSetting : UserControl
	{
		private PrinterControl PrnCtrl;
		private IContainer components;
		private GroupBox groupBox1;
		private Label label1;
		private ComboBox PrinterList;
		private Label label2;
		private GroupBox groupBox2;
		private RadioButton IF_USB;
		private RadioButton IF_Serial;
		private RadioButton IF_Parallel;
		private Button Detail;
		private ToolTip toolTip1;

		public PrinterSetting()
		{
			InitializeComponent();
		}

		public void InitData(PrinterControl Ctrl)
		{
			// Assigned before touching the widgets, because setting SelectedIndex or Checked below
			// fires SelectPrinter or SelectIF, which read PrnCtrl.
			PrnCtrl = Ctrl;
			// FindStringExact returns -1 for a name not in the list, leaving nothing selected.
			PrinterList.SelectedIndex = PrinterList.FindStringExact(PrnCtrl.PrinterName);
			switch (PrnCtrl.porttype)
			{
				case PortType.COM:
					IF_Serial.Checked = true;
					break;
				case PortType.LPT:
					IF_Parallel.Checked = true;
					break;
				case PortType.USB:
					IF_USB.Checked = true;
					break;
			}
			MainSheet Form = (MainSheet)ParentForm;
			if (!Form.bLPTenable)
			{
				IF_Parallel.Enabled = false;
				IF_Parallel.Text = Properties.Resources.LPT_disable;
			}
		}

		private void SelectPrinter(object sender, EventArgs e)
		{
			UpdateInfo();
			SelectUsbPort();
		}


		private void SelectIF(object sender, EventArgs e)
		{
			UpdateInfo();
			SelectUsbPort();
		}

		/// <summary>
		/// Dialog chosen by the controller's port type; with no port type nothing opens, and
		/// UpdateInfo runs only when the dialog returns OK.
		/// </summary>
		private void SetDetail(object sender, EventArgs e)
		{
			switch (PrnCtrl.porttype)
			{
				case PortType.COM:
					{
						SerialSetting setting = new SerialSetting();
						setting.PrnCtrl = PrnCtrl;
						if (setting.ShowDialog() == DialogResult.OK)
						{
							UpdateInfo();
						}
						setting.Dispose();
					}
					break;
				case PortType.LPT:
					{
						LPTSetting setting = new LPTSetting();
						setting.PrnCtrl = PrnCtrl;
						if (setting.ShowDialog() == DialogResult.OK)
						{
							UpdateInfo();
						}
						setting.Dispose();
					}
					break;
				case PortType.USB:
					{
						USBSetting setting = new USBSetting();
						setting.PrnCtrl = PrnCtrl;
						if (setting.ShowDialog() == DialogResult.OK)
						{
							UpdateInfo();
						}
						setting.Dispose();
					}
					break;
			}
		}


		private void UpdateInfo()
		{
			// ParentForm is null until the control is placed on a form, so the whole update is
			// skipped then.
			MainSheet Form = (MainSheet)ParentForm;

			if (Form != null)
			{
				string PrinterName = null;
				PortType porttype = PortType.none;
				if (PrinterList.SelectedIndex != -1)
				{
					PrinterName = PrinterList.SelectedItem.ToString();
				}
				if (IF_Serial.Checked)
				{
					porttype = PortType.COM;
				}
				else if (IF_Parallel.Checked)
				{
					porttype = PortType.LPT;
				}
				else if (IF_USB.Checked)
				{
					porttype = PortType.USB;
				}
				// The printer is selected only when both a name and an interface are chosen, yet
				// the port info is saved either way.
				if ((PrinterName != null) && (porttype != PortType.none))
				{
					PrnCtrl.SelectPrinter(PrinterName, porttype);
					Form.SetPrinterInfo();
				}
				PrnCtrl.SavePortInfo();
			}
		}

		private void SelectUsbPort()
		{
			if (PrnCtrl.porttype == PortType.USB)
			{
				foreach (string DriverName in PrnCtrl.DriverNames)
				{
					foreach (string InstalledPrinter in PrinterSettings.InstalledPrinters)
					{
						PRINTER_INFO_2 Info = PrtAccess.GetPrinterInfo(InstalledPrinter);
						if (Info.pDriverName == DriverName)
						{
							string PortName = Info.pPortName;
							// A name such as "USB001" qualifies; every match overwrites PortName,
							// so the last matching printer wins.
							if (PortName.Length > 3)
							{
								if (PortName.Substring(0, 3) == "USB")
								{
									PrnCtrl.PortName = PortName;
									MainSheet Form = (MainSheet)ParentForm;
									if (Form != null)
									{
										Form.SetPrinterInfo();
									}
									PrnCtrl.SavePortInfo();
								}
							}
						}
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PrinterSetting));
			groupBox1 = new GroupBox();
			PrinterList = new ComboBox();
			label2 = new Label();
			label1 = new Label();
			groupBox2 = new GroupBox();
			Detail = new Button();
			IF_Serial = new RadioButton();
			IF_Parallel = new RadioButton();
			IF_USB = new RadioButton();
			toolTip1 = new ToolTip(components);
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			//
			// groupBox1
			//
			groupBox1.Controls.Add(PrinterList);
			groupBox1.Controls.Add(label2);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			//
			// PrinterList
			//
			PrinterList.DropDownStyle = ComboBoxStyle.DropDownList;
			PrinterList.FormattingEnabled = true;
			PrinterList.Items.AddRange(new object[] {
				resources.GetString("PrinterList.Items"),
				resources.GetString("PrinterList.Items1"),
				resources.GetString("PrinterList.Items2"),
				resources.GetString("PrinterList.Items3")});
			resources.ApplyResources(PrinterList, "PrinterList");
			PrinterList.Name = "PrinterList";
			toolTip1.SetToolTip(PrinterList, resources.GetString("PrinterList.ToolTip"));
			PrinterList.SelectedIndexChanged += new EventHandler(SelectPrinter);
			//
			// label2
			//
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			//
			// label1
			//
			resources.ApplyResources(label1, "label1");
			label1.BackColor = SystemColors.GradientInactiveCaption;
			label1.BorderStyle = BorderStyle.Fixed3D;
			label1.Name = "label1";
			//
			// groupBox2
			//
			groupBox2.Controls.Add(Detail);
			groupBox2.Controls.Add(IF_Serial);
			groupBox2.Controls.Add(IF_Parallel);
			groupBox2.Controls.Add(IF_USB);
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			//
			// Detail
			//
			resources.ApplyResources(Detail, "Detail");
			Detail.Name = "Detail";
			toolTip1.SetToolTip(Detail, resources.GetString("Detail.ToolTip"));
			Detail.UseVisualStyleBackColor = true;
			Detail.Click += new EventHandler(SetDetail);
			//
			// IF_Serial
			//
			resources.ApplyResources(IF_Serial, "IF_Serial");
			IF_Serial.Name = "IF_Serial";
			toolTip1.SetToolTip(IF_Serial, resources.GetString("IF_Serial.ToolTip"));
			IF_Serial.UseVisualStyleBackColor = true;
			IF_Serial.CheckedChanged += new EventHandler(SelectIF);
			//
			// IF_Parallel
			//
			resources.ApplyResources(IF_Parallel, "IF_Parallel");
			IF_Parallel.Name = "IF_Parallel";
			toolTip1.SetToolTip(IF_Parallel, resources.GetString("IF_Parallel.ToolTip"));
			IF_Parallel.UseVisualStyleBackColor = true;
			IF_Parallel.CheckedChanged += new EventHandler(SelectIF);
			//
			// IF_USB
			//
			resources.ApplyResources(IF_USB, "IF_USB");
			IF_USB.Name = "IF_USB";
			toolTip1.SetToolTip(IF_USB, resources.GetString("IF_USB.ToolTip"));
			IF_USB.UseVisualStyleBackColor = true;
			IF_USB.CheckedChanged += new EventHandler(SelectIF);
			//
			// PrinterSetting
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			Controls.Add(groupBox2);
			Controls.Add(label1);
			Controls.Add(groupBox1);
			Name = "PrinterSetting";
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
