namespace TORNETIA
{
	/// <summary>
	/// The Detail dialog of the USB interface.
	/// </summary>
	public class USBSetting : PortSetting
	{
		public USBSetting() : base("USB", "USB")
		{
			Name = "USBSetting";
		}
	}
}
