namespace JALTETOR
{
	/// <summary>
	/// Questions about the items characters and the player carry.
	/// </summary>
	public static class ItemUtils
	{
		/// <summary> The items the character carries. </summary>
		public static Flow GetFlow(this CharacterInstance character) => Flow.FromObject(character);

		public static bool HasItems(Flow flow, ItemCategory category) => flow != null && flow.Items.Contains(category);
	}
}
