/*
 * A trigger definition with no fields of its own; Create returns null.
 */
namespace JALTETOR;

public class TannoyTrigger_Summer : TannoyTriggerDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
