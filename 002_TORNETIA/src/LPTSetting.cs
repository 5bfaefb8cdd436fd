namespace TORNETIA
{
	/// <summary>
	/// The Detail dialog of the parallel interface.
	/// </summary>
	public class LPTSetting : PortSetting
	{
		public LPTSetting() : base("LPT", "Parallel")
		{
			Name = "LPTSetting";
		}
	}
}
