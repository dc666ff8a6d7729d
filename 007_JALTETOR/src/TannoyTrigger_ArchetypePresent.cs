/*
 * A trigger definition keyed on an archetype ID; Create returns null.
 */
namespace JALTETOR;

public class TannoyTrigger_ArchetypePresent : TannoyTriggerDefinition
{
	public int ArchetypeID;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
