/*
 * A Unity UI panel for one Objective, built from serialized references assigned in the editor. It
 * keeps a dictionary keyed by ISubGoal that holds ObjectiveTaskView rows. It also has prefab slots
 * for the plain, timed, timetable-timed and progress-bar row variants and for an
 * ObjectiveTimedView. Initialise is virtual and receives the Objective and a parent
 * PelteNiaLayoutGroup, and subclasses can reuse the protected InitialiseInternal. Awake and
 * OnDestroy are Unity lifecycle callbacks. The IEnumerator transition methods and the stored
 * Coroutine handle fit Unity's coroutine system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class ObjectiveView : MonoBehaviour 
{ 
    [SerializeField]
    private GraphicRaycaster _graphicRaycaster;
    [SerializeField]
    private UINavigationFocus _titleFocus;
    [SerializeField]
    private GameObject _objectiveTitleBar;
    [SerializeField]
    private GameObject _timetableErrorTitleBar;
    [SerializeField]
    private Image _titleBarImage;
    [SerializeField]
    private TooltipSpawner _objectiveTooltipSpawner;
    [SerializeField]
    private Color _objectiveTitleColor;
    [SerializeField]
    private Color _timetableErrorTitleColor;
    [SerializeField]
    private GameObject _taskViewBackground;
    [SerializeField]
    private ObjectiveTaskView _prefabTaskView;
    /// <summary>
    /// These two slots share the ObjectiveTaskViewTimed type, so assigning a prefab to the wrong
    /// one is not caught by the type system.
    /// </summary>
    [SerializeField]
    private ObjectiveTaskViewTimed _prefabTaskViewTimed;
    [SerializeField]
    private ObjectiveTaskViewTimed _prefabTaskViewTimedTimetable;
    [SerializeField]
    private ObjectiveTaskViewProgressBar _prefabTaskViewProgressBar;
    [SerializeField]
    private ObjectiveTimedView _prefabTimedView;
    [SerializeField]
    private TMP_Text _objectiveName;
    [SerializeField]
    private Image _objectiveIcon;
    [SerializeField]
    private UINavigationFocus _navigationFocus;
    [SerializeField]
    protected Transform _taskViewContainer;
    [SerializeField]
    private UIButton _buttonSelect;
    [SerializeField]
    private UIButton _buttonDismiss;
    [SerializeField]
    private GameObject _rootDismissButton;
    [SerializeField]
    private UIButton _buttonUnpin;
    [SerializeField]
    private GameObject _rootUnpinButton;
    [SerializeField]
    private GameObject _rootUnpinButtonPrompt;
    [SerializeField]
    private Animation _animation;
    [SerializeField]
    private AnimationCurve _animContentScale;
    [SerializeField]
    private GameObject _rootDismissButtonPrompt;
    [SerializeField]
    private BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup _layoutGroup;
    /// <summary>
    /// This array is separate from the single _layoutGroup above, so each child group has to be
    /// assigned individually in the inspector.
    /// </summary>
    [SerializeField]
    private BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup[] _childLayoutGroups;
    private bool _highlighted;
    /// <summary>
    /// This is a public delegate field rather than an event, so any holder of this view can assign
    /// or invoke it. Subscribe with += so that other subscribers are not replaced.
    /// </summary>
    public Action OnTaskViewsChanged;
    /// <summary>
    /// By default a Dictionary compares keys with the key type's Equals and GetHashCode. Two
    /// ISubGoal instances that compare equal therefore share one entry.
    /// </summary>
    private Dictionary<ISubGoal, ObjectiveTaskView> _taskViews;
    protected Objective _objective;
    /// <summary>
    /// A HashSet stores each GameObject at most once, and adding a duplicate returns false without
    /// throwing.
    /// </summary>
    private HashSet<GameObject> _keep;
    private List<ISubGoal> _toRemove;
    private BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup _parentLayoutGroup;
    /// <summary>
    /// StartCoroutine returns this kind of handle, and MonoBehaviour.StopCoroutine(Coroutine)
    /// accepts it to halt that routine.
    /// </summary>
    private Coroutine _coroutine;
    private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _objectiveIconOperationHandle;
    private ObjectiveTimedView _objectiveTimedView;

    public Transform TaskViewContainer => _taskViewContainer;
    public UINavigationFocus NavigationFocus => _navigationFocus;
    public bool CanUnPin => default;
    public bool CanDismiss => default;
    public UINavigationFocus TitleFocus => _titleFocus;
    /// <summary>
    /// Unity calls Awake once when the instance loads, before Start and before any Initialise call
    /// made after instantiation.
    /// </summary>
    private void Awake()
	{
		
	}
    public virtual void Initialise(Objective objective, BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup parentLayoutGroup)
	{

	}
    /// <summary>
    /// Because it is protected and non-virtual, an override of Initialise can call it while
    /// subclasses cannot change it.
    /// </summary>
    protected void InitialiseInternal(Objective objective, BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup parentLayoutGroup)
	{
		
	}
    /// <summary>
    /// This is a parameterless instance method, separate from the static UnityEngine.Object.Destroy
    /// overloads. Calls with an object argument still resolve to Unity's overloads.
    /// </summary>
    public virtual void Destroy()
	{
		
	}
    /// <summary>
    /// Unity calls OnDestroy when this component or its GameObject is destroyed, including when the
    /// scene unloads.
    /// </summary>
    private void OnDestroy()
	{
		
	}
    private void OnInputMethodChanged()
	{
		
	}
    /// <summary>
    /// This private parameterless overload sits beside MonoBehaviour's StopCoroutine(string),
    /// StopCoroutine(IEnumerator) and StopCoroutine(Coroutine). Calls made with an argument still
    /// reach Unity's versions.
    /// </summary>
    private void StopCoroutine()
	{
		
	}
    public void RebuildLocalLayout()
	{
		
	}
    protected void RebuildLayout()
	{

	}
    public void UpdateTitle()
	{
		
	}
    private static SharedPrefabPool GetPrefabPool()
	{
		return null;
	}
    public virtual void UpdateProgress()
	{
		
	}
    private bool ContainsSubGoal(ISubGoal subGoal)
	{
		return default;
	}
    /// <summary>
    /// This uses the Try pattern: the bool reports a match, and C# requires both out values to be
    /// assigned on every return path. Returning the key lets a caller use the dictionary's stored
    /// key as well as the argument.
    /// </summary>
    private bool TryGetExistingObjectiveTaskView(ISubGoal subGoal, out ISubGoal key, out ObjectiveTaskView result)
	{
		result = default;
		key = default;
		return default;
	}
   
    /// <summary>
    /// It takes both the progress info and an isTimetableError flag, unlike the row Setup and
    /// UpdateProgress methods, which receive only the sub-goal or its info.
    /// </summary>
    private ObjectiveTaskView GetPrefab(SubGoalProgressInfo info, bool isTimetableError)
	{
		return default;
	}
    private void OnSelect()
	{
		
	}
    public void OnUnpin()
	{
		
	}
    public void OnDismiss()
	{
		
	}
    public void Show()
	{
		
	}
    public void Hide()
	{
		
	}
    public void SetInteractable(bool interactable)
	{
		
	}
    /// <summary>
    /// The IEnumerator return type is the form StartCoroutine accepts. Each yield resumes on a
    /// later frame until the routine ends or is stopped.
    /// </summary>
    private IEnumerator UpdateObjectiveTransitionIn()
	{
		return default;
	}
    private IEnumerator UpdateObjectiveTransitionOut()
	{
		return default;
	}
    private void CheckInputPrompts()
	{
		
	}
    public void OnChildHighlight()
    {
		
    }
    public void OnChildUnhighlight()
    {
		
    }
    public void SetHasFocus(bool hasFocus)
    {
	
    }
}
