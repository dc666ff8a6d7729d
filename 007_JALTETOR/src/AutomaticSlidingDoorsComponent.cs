using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The sliding part of an automatic door: how many need it held open, its slide and which way it
/// moves.
/// </summary>
public class AutomaticSlidingDoorsComponent : IComponentData
{
	public int RequiredToOpen;

	public ESlidingDoorData DoorData;

	public SlidingType slidingType;
}
