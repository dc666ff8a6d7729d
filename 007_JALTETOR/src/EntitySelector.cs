namespace JALTETOR
{
	/// <summary>
	/// The tool that picks an entity in the world.
	/// </summary>
	public class EntitySelector : ManagedEntityUIToolBase
	{
	}
}
