namespace JALTETOR
{
	/// <summary>
	/// The trait a staff definition is grouped under; character mods can apply to all its holders.
	/// </summary>
	public class StaffTrait : ContainerTrait
	{
	}
}
