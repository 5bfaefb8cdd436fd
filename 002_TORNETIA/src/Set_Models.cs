namespace TORNETIA
{
	// The settings page of each model family. They share Set_Printer.
	public class Set_CT_S280 : Set_Printer { }
	public class Set_CT_S281 : Set_Printer { }
	public class Set_CT_S300 : Set_Printer { }
	public class Set_CT_S310 : Set_Printer { }
	public class Set_CT_S601 : Set_Printer { }
	public class Set_CT_S651 : Set_Printer { }
	public class Set_CT_S801 : Set_Printer { }
	public class Set_CT_S851 : Set_Printer { }
	public class Set_CT_S2000 : Set_Printer { }
	public class Set_CT_S4000 : Set_Printer { }
	public class Set_CD_S500 : Set_Printer { }
	public class Set_PPU_700 : Set_Printer { }
}
