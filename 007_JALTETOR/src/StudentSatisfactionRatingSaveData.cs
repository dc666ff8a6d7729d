/*
 * Saved student satisfaction components: environment, temperature, thermal comfort.
 */
namespace JALTETOR;

public struct StudentSatisfactionRatingSaveData
{
	public float Environment;

	public float Temperature;

	public float ThermalComfort;
}
