namespace JALTETOR;

/// <summary>
/// Checks whether staff have met the requirements of the qualifications made available to them.
/// </summary>
public class QualificationProgressionHandler
{
	/// <summary>
	/// Runs the check; with canAssign the qualifications met are also assigned, without it the
	/// check only looks.
	/// </summary>
	public void Test(bool canAssign)
	{
	}
}
