/*
 * Saved staff satisfaction components: environment, room prestige, temperature, thermal comfort.
 */
namespace JALTETOR;

public struct StaffSatisfactionRatingSaveData
{
	public float Environment;

	public float RoomPrestige;

	public float Temperature;

	public float ThermalComfort;
}
