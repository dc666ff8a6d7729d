/*
 * A task row variant with a serialized WidgetBar and TMP_Text that overrides only UpdateProgress
 * and inherits the base Setup.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class ObjectiveTaskViewTimed : ObjectiveTaskView
{
    [SerializeField]
    private WidgetBar _barTime;
    [SerializeField]
    private TMP_Text _textTimer;
    public override void UpdateProgress(SubGoalProgressInfo info)
	{

	}
}
