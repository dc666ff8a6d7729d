/*
 * Abstract test over a student, with a message built from a target count.
 */
using System;

namespace JALTETOR;

[Serializable]
public abstract class StudentCriteria
{
	public abstract bool IsValid(in StudentInstance studentInstance);

	public abstract string GetMessage(int targetCount);
}
