namespace TORNETIA
{
	/// <summary>
	/// The settings page of a printer type that has no settings page.
	/// </summary>
	public class Set_None : Mainte_None
	{
		public Set_None()
		{
			Message = Properties.Resources.Setting_None;
			Name = "Set_None";
		}
	}
}
