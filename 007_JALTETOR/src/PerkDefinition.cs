using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	/// <summary>
	/// A perk that research or a reward hands out.
	/// </summary>
	public class PerkDefinition : ScriptableObjectWithID
	{
	}
}
