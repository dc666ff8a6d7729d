namespace JALTETOR
{
	/// <summary>
	/// A number of items of one definition, as a research project requires them.
	/// </summary>
	public class ItemBlock
	{
		public GameItemDefinition Item;
		public int Count;
	}
}
