namespace JALTETOR
{
	/// <summary>
	/// One change a perk makes: which value and by how much.
	/// </summary>
	public class PerkModifier
	{
		public string Name;
		public float Value;
	}
}
