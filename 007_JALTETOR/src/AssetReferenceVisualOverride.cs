namespace JALTETOR
{
	/// <summary>
	/// A reference to the character a visual override makes its wearer look like.
	/// </summary>
	public class AssetReferenceVisualOverride
	{
		public CharacterDefinition Character;

		public AssetReferenceVisualOverride(CharacterDefinition character)
		{
			Character = character;
		}

		public AssetReferenceVisualOverride(IStaffVisualOverrideDefinition visualOverride) : this(visualOverride?.RootCharacter)
		{
		}
	}
}
