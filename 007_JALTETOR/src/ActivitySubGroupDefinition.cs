/*
 * Names a subgroup after its group definition by evaluating the group's translatable name, falling
 * back to "undefined" when there is no group or no translation.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class ActivitySubGroupDefinition : ScriptableObjectWithID
	{
		public string Name
		{
			get
			{
				GroupDefinition group = this.Group;
				TranslatableStringEvaluation translatableStringEvaluation;
				return ((group != null) ? ((TranslatableString)group.Name).Evaluate(out translatableStringEvaluation).Translation : null) ?? "undefined";
			}
		}

		public GroupDefinition Group;
	}
}
