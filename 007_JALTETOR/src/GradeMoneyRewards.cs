/*
 * Stores a money reward for each grade from AA down to F and returns the one matching a given
 * grade.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct GradeMoneyRewards
{
	public int AA;
	public int A;
	public int BB;
	public int B;
	public int CC;
	public int C;
	public int D;
	public int F;
	
	public int GetMoneyReward(EGrade grade)
	{
		switch (grade)
		{
			case EGrade.AA:
				return AA;
			case EGrade.A:
				return A;
			case EGrade.BB:
				return BB;
			case EGrade.B:
				return B;
			case EGrade.CC:
				return CC;
			case EGrade.C:
				return C;
			case EGrade.D:
				return D;
			case EGrade.F:
				return F;
		}
		
		// Any grade outside the eight cases falls through to a reward of 0.
		return 0;
	}
}
