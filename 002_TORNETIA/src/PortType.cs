namespace TORNETIA
{
	public enum PortType { none, COM, LPT, USB }
}
