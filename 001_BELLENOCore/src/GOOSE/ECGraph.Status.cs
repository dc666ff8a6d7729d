namespace BELLENO.Core.GOOSE
{
// The members the game's task systems read and write on a graph.
public partial struct ECGraph
{
    /// <summary>
    /// Index in the control buffer of the task the graph runs now.
    /// </summary>
    public int                  CurrentTaskIndex;

    // Stored as the offset from 1, so a graph nobody has scaled runs at normal speed.
    private float               _timeScaleFromOne;

    /// <summary>
    /// Speed of the graph's tasks; frame times are divided by it.
    /// </summary>
    public float TimeScale { get => _timeScaleFromOne + 1f; set => _timeScaleFromOne = value - 1f; }

    public GraphStatus          GraphStatus;

    /// <summary>
    /// The instance the graph runs for: its owner and the system that runs it.
    /// </summary>
    public BELLENO.Core.Entities.ECCInstance Instance;

    public bool IsRunning => GraphStatus == GraphStatus.Running;

    /// <summary>
    /// Set while the graph is being reset: task systems then skip handing on their transitions.
    /// </summary>
    public bool                 IsResettingMode;

    public string GraphName => Definition != null ? Definition.Name : null;

    /// <summary>
    /// Makes the task at the given index the graph's current one and its transition the pending one.
    /// </summary>
    public void TriggerTransition(int taskIndex, TransitionBlittable transition)
    {
        CurrentTaskIndex = taskIndex;
        Transition = transition;
    }

    /// <summary>
    /// Sets the state's success or fail transition as the graph's pending one and returns it.
    /// </summary>
    public TransitionBlittable TransitionTo(bool success)
    {
        Transition = success ? TransitionOnStateSuccess : TransitionOnStateFail;
        return Transition;
    }

    /// <summary>
    /// Ends the graph's run: it stops and leaves through its success or fail transition.
    /// </summary>
    public void FinishSubgraph(bool success)
    {
        TransitionTo(success);
        IsActive = false;
    }

    /// <summary>
    /// Switches a graph carries; set and read one at a time.
    /// </summary>
    [System.Flags]
    public enum EFlag
    {
        None = 0,
        AudioEnabled = 1 << 0
    }

    public EFlag                Flags;

    /// <summary>
    /// Set while the graph is ticked every frame rather than at its usual rate.
    /// </summary>
    public bool                 AggressiveTickEnabled;

    /// <summary>
    /// The event raised on a graph when its walk to a target is interrupted.
    /// </summary>
    public static readonly StaticString OnWalkToInterruptedEvent = new StaticString("OnWalkToInterrupted");

    public ECGraph(ECGraph other)
    {
        this = other;
    }

    public bool GetFlag(EFlag flag)
    {
        return (Flags & flag) != 0;
    }

    /// <summary>
    /// Sets or clears flag and returns the graph, so the changed copy can be written back.
    /// </summary>
    public ECGraph SetFlag(EFlag flag, bool value)
    {
        Flags = value ? Flags | flag : Flags & ~flag;
        return this;
    }
}
}
