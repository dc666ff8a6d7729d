namespace JALTETOR
{
	/// <summary> The kind of the components added to an item entity as it is made. </summary>
	public abstract class AEntityItemComponent
	{
	}
}
