using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The state of each requirement after an evaluation, in the requirements' order.
	/// </summary>
	public struct CourseEvaluationResults
	{
		public List<CourseRequirementState> States;
	}
}
