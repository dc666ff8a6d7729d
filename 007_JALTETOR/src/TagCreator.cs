namespace JALTETOR
{
	/// <summary>
	/// Makes the HUD definition that stands for a HUD tag.
	/// </summary>
	public static class TagCreator
	{
		public static HUDDefinition GenerateTag(string tag) => new HUDDefinition { Tag = tag };
	}
}
