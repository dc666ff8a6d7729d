namespace JALTETOR
{
	/// <summary>
	/// Whether a requirement is met, missing, or not evaluated.
	/// </summary>
	public enum CourseRequirementState
	{
		Undefined,
		Met,
		NotMet
	}
}
