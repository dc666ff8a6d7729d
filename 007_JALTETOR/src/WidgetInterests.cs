/*
 * Holds an array of qualification sub-widgets that show a student's interests. SetAllOnDown and
 * SetAllOnUp take a navigation focus target for the whole group, so neighbouring controls can be
 * linked to it.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetInterests : WidgetUpdate
{
    [SerializeField]
    private WidgetQualificationUI[] _interests;

    private System.Action<WidgetInterests> _func;

    public void Set(StudentInstance student) { }

    public void Get(System.Action<WidgetInterests> func) { }

    public override void Refresh() { }

    public override void Destroy() { }

    public void SetAllOnDown(BELLENO.Core.UI.UINavigationFocus focus) { }

    public void SetAllOnUp(BELLENO.Core.UI.UINavigationFocus focus) { }

    public WidgetQualificationUI GetFirstInterest() { return null; }
}
