namespace JALTETOR;

/// <summary>
/// The slide of an automatic sliding door: how far it is open (0 shut, 1 open) and how far it is
/// heading to.
/// </summary>
public struct ESlidingDoorData
{
	public float OpenAmount;
	public float TargetOpenAmount;

	/// <summary>
	/// True when the door is not where it is heading, so it starts moving on the next update.
	/// </summary>
	public static bool CheckIfStartsMovingNext(ref ESlidingDoorData data) => data.OpenAmount != data.TargetOpenAmount;
}
