using System;
using System.Windows.Forms;

namespace TORNETIA
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainSheet());
		}
	}
}
