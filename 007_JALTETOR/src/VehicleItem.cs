namespace JALTETOR
{
	/// <summary>
	/// A vehicle given as a reward.
	/// </summary>
	public class VehicleItem : Item
	{
	}
}
