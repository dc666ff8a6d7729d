/*
 * A trigger definition storing RoomDefinition as an int; Create returns null.
 */
namespace JALTETOR;

public class TannoyTrigger_RoomPresent : TannoyTriggerDefinition
{
	public int RoomDefinition;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
