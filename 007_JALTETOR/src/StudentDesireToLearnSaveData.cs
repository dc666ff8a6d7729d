/*
 * Saved single desire-to-learn value for one student.
 */
namespace JALTETOR;

public struct StudentDesireToLearnSaveData
{
	public float DesireToLearnValue;
}
