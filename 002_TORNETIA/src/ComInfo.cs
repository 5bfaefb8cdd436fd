using System.IO.Ports;

namespace TORNETIA
{
	public class ComInfo
	{
		public int BaudRate;
		public int DataBits;
		public StopBits StopBits;
		public Parity Parity;
		public Handshake Handshake;
	}
}
