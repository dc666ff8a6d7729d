/*
 * Holds a bar-with-icon widget for a student's happiness. Both Initialise overloads pass the
 * student to Set and return this widget, so calls can be chained. The two-argument form stores
 * Role first, so Role is already set when Set runs.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetHappinessSatisfaction : WidgetUpdate
{
    [SerializeField]
    private WidgetBarWithIcon _happiness;

    private System.Action<WidgetHappinessSatisfaction> _func;

    public override void Init() { }

    public void Set(StudentInstance student) { }

    /// <summary> The role line shown when the student has no role. </summary>
    public string OverrideNullRoleText { get; set; }

    public string Role { get; private set; }

    public WidgetHappinessSatisfaction Initialise(StudentInstance student)
    {
        Set(student);
        return this;
    }

    public WidgetHappinessSatisfaction Initialise(StudentInstance student, string role)
    {
        // The one-argument overload never clears Role, so a role from an earlier call stays when
        // the widget is reused through that overload.
        Role = role;
        return Initialise(student);
    }

    private void SetHappiness(float value) { }

    public void Get(System.Action<WidgetHappinessSatisfaction> func) { }

    public override void Refresh() { }

    public override void Destroy() { }
}
