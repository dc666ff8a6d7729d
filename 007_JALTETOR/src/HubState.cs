namespace JALTETOR
{
	/// <summary>
	/// The hub's state: the item selected in it.
	/// </summary>
	public class HubState
	{
		public SelectedItem Item { get; } = new SelectedItem();

		public class SelectedItem
		{
			public GameItemDefinition Value { get; set; }
		}
	}
}
