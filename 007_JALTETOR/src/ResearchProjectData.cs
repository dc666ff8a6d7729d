/*
 * Data for one research project row in the scroll view: the project, its definition and its state
 * flags, with Index settable as the ScrollViewItem.IData contract requires.
 */
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR;

public class ResearchProjectData : ScrollViewItem.IData
{
    public int Index { get; set; }

    public ResearchProject Project;

    public ResearchProjectDefinition Definition;

    public bool CanStart;

    public bool IsSelected;

    public bool IsActive;

    public bool IsRunning;

    public bool IsPinging;

    public bool IsNewProject;
}
