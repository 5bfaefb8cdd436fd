using System.Runtime.InteropServices;

namespace TORNETIA
{
	// Win32 PORT_INFO_1, as winspool's EnumPorts fills it at level 1.
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct PORT_INFO_1
	{
		public string pName;
	}
}
