/*
 * A trigger definition with no fields of its own, whose Create returns null.
 */
namespace JALTETOR;

public class TannoyTrigger_YearEnd : TannoyTriggerDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
