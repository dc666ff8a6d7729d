/*
 * System that its UpdateAfter attribute orders after ESStudentAssessmentScores.
 */
using Unity.Entities;

namespace JALTETOR
{
	[global::Unity.Entities.UpdateAfter(typeof(global::JALTETOR.ESStudentAssessmentScores))]
	public class ESStudentAssessmentScoresRemove : SystemBase
	{
		protected override void OnUpdate()
		{
		}
	}
}
