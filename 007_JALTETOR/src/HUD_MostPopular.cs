namespace JALTETOR
{
	/// <summary>
	/// A hiring or coaching HUD of one staff type.
	/// </summary>
	public class HUD_MostPopular : HUD_Hire
	{
	}
}
