namespace JALTETOR
{
	/// <summary>
	/// The icon keys of a definition: the blank icon, and the masked icon drawn without a rarity
	/// frame when it has one.
	/// </summary>
	[System.Serializable]
	public class SpriteIconPaths
	{
		public RawSpritePath blank;

		public RawSpritePath maskedNoRarity;

		public bool TryGetMaskedIconNoRarity(out RawSpritePath maskedIconNoRarity)
		{
			maskedIconNoRarity = maskedNoRarity;
			return !maskedIconNoRarity.IsEmpty;
		}
	}
}
