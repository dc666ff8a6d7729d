namespace JALTETOR
{
	/// <summary>
	/// An item definition built at run time rather than authored as an asset.
	/// </summary>
	public class ProceduralGameItemDefinition : GameItemDefinition
	{
	}
}
