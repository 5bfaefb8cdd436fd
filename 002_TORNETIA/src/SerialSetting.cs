using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TORNETIA
{
	/// <summary>
	/// The Detail dialog of the serial interface: port and line settings, offering just the
	/// values PrinterControl.Open maps.
	/// </summary>
	public class SerialSetting : PortSetting
	{
		private ComboBox BaudRate;
		private ComboBox DataBits;
		private ComboBox StopBitsList;
		private ComboBox ParityList;
		private ComboBox HandshakeList;

		public SerialSetting() : base("COM", "Serial")
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			BaudRate.SelectedItem = PrnCtrl.ComInfo.BaudRate;
			DataBits.SelectedItem = PrnCtrl.ComInfo.DataBits;
			StopBitsList.SelectedItem = PrnCtrl.ComInfo.StopBits;
			ParityList.SelectedItem = PrnCtrl.ComInfo.Parity;
			HandshakeList.SelectedItem = PrnCtrl.ComInfo.Handshake;
			base.OnLoad(e);
		}

		protected override void SaveData()
		{
			// A list with nothing chosen keeps the value PrnCtrl has.
			PrnCtrl.ComInfo.BaudRate = (int)(BaudRate.SelectedItem ?? PrnCtrl.ComInfo.BaudRate);
			PrnCtrl.ComInfo.DataBits = (int)(DataBits.SelectedItem ?? PrnCtrl.ComInfo.DataBits);
			PrnCtrl.ComInfo.StopBits = (StopBits)(StopBitsList.SelectedItem ?? PrnCtrl.ComInfo.StopBits);
			PrnCtrl.ComInfo.Parity = (Parity)(ParityList.SelectedItem ?? PrnCtrl.ComInfo.Parity);
			PrnCtrl.ComInfo.Handshake = (Handshake)(HandshakeList.SelectedItem ?? PrnCtrl.ComInfo.Handshake);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			BaudRate = AddList("Baud rate", new object[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
			DataBits = AddList("Data bits", new object[] { 7, 8 });
			StopBitsList = AddList("Stop bits", new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
			ParityList = AddList("Parity", new object[] { Parity.None, Parity.Odd, Parity.Even });
			HandshakeList = AddList("Handshake", new object[] { Handshake.None, Handshake.XOnXOff });
			Name = "SerialSetting";
			ResumeLayout(false);
		}
	}
}
