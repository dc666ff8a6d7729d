/*
 * A trigger definition holding a room type and queue length; Create returns null.
 */
namespace JALTETOR;

public class TannoyTrigger_RoomDemand : TannoyTriggerDefinition
{
	public RoomType RoomType;

	public int QueueLength;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
