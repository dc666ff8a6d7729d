namespace JALTETOR;

public partial class RoomDefinition
{
	/// <summary> The key of the room's icon, from which its variants are built. </summary>
	public RawSpritePath path;

	/// <summary> The keys of the room's icons. </summary>
	public SpriteIconPaths icon = new SpriteIconPaths();

	/// <summary> The items the room holds at its base size; -1 counts as 1. </summary>
	public int ItemCapacity;

	/// <summary> Whether capacity grows with the room's tile count. </summary>
	public DisplayScalingType DisplayScalingType;

	/// <summary> What each amenity adds to the room's value. </summary>
	public int TemperatureAmenityCost;
	public int NoiseAmenityCost;
	public int EntertainmentAmenityCost;
	public int UtilityAmenityCost;

	/// <summary> A fixed cost added to the room's value. </summary>
	public int AdditionalCost;
}
