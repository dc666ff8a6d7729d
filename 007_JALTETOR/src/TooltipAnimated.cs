using UnityEngine;

namespace JALTETOR;

public partial class TooltipAnimated : Tooltip
{
    public Animator Animator;
    [SerializeField] protected Transform _rootContent;
    [SerializeField] private RectTransform _rootArrow;

    protected virtual void OnEnable()
    {
        SetPivotsToMatchArrow();
    }

    /// <summary>
    /// When a content root is assigned, it stands in for the tooltip's bounds instead of the root
    /// transform.
    /// </summary>
    public override RectTransform GetRectTransform()
    {
        // If content exists, we'll consider the content box the "Rect Transform" so it can be used for things
        // like boundaries and spacing
        return _rootContent == null ? base.GetRectTransform() : _rootContent as RectTransform;
    }

    public override void AdjustPosition(Vector3 delta)
    {
        // When we adjust the position of the tooltip, we're moving the whole thing, arrow included,
        // not the "content".
        base.AdjustPosition(delta);
    }

    /// <summary> The content box takes the arrow's pivot, so it opens away from the arrow. </summary>
    protected void SetPivotsToMatchArrow()
    {
        if (_rootArrow != null && _rootContent is RectTransform content)
        {
            content.pivot = _rootArrow.pivot;
        }
    }
}
