/*
 * Declares a navigable UI row for one ISubGoal, derived from UINavigationFocus and overriding its
 * Highlight and Unhighlight. Setup receives the sub-goal with its parent ObjectiveView, and
 * UpdateProgress receives a SubGoalProgressInfo; both are virtual so row variants can override
 * them.
 */
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR;

public class ObjectiveTaskView : BELLENO.Core.UI.UINavigationFocus
{
    [SerializeField]
    private TooltipSpawner Tooltip;
    [SerializeField]
    private ObjectiveTaskCheckBox _checkBox;
    [SerializeField]
    private BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup[] _layoutGroups;
    /// <summary>
    /// Any caller can read this, but only this class can set it because the setter is private.
    /// </summary>
    public bool RequestRebuild { get; private set; }
    private ObjectiveView _parentView;
    public ObjectiveView ParentView => _parentView;
    public virtual void Setup(ISubGoal subGoal, ObjectiveView parent)
	{

	}
    public void RebuildLocalLayout()
	{

	}
    private void RequestUpdateLayout()
	{

	}
    public virtual void UpdateProgress(SubGoalProgressInfo info)
	{
		
	}
    public override void Highlight()
	{

	}
    public override void Unhighlight()
	{

	}
}
