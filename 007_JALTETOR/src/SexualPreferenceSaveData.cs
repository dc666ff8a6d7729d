/*
 * Saved pair of float values, one for male and one for female.
 */
namespace JALTETOR;

public struct SexualPreferenceSaveData
{
	public float Male;
	public float Female;
}
