namespace JALTETOR;

public static class EZoneStateExtensions
{
	/// <summary>
	/// True only when every bit of flag is set; None always gives true.
	/// </summary>
	public static bool HasState(this EZoneState state, EZoneState flag) => (state & flag) == flag;
}
