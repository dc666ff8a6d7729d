/*
 * A task row variant that adds a serialized ObjectiveTaskProgressBar and overrides both Setup and
 * UpdateProgress from ObjectiveTaskView.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class ObjectiveTaskViewProgressBar : ObjectiveTaskView
{
    [SerializeField]
    private ObjectiveTaskProgressBar _progressBar;
    public override void Setup(ISubGoal subGoal, ObjectiveView parent)
	{

	}
    public override void UpdateProgress(SubGoalProgressInfo info)
	{
		
	}
}
