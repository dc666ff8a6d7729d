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

    public bool IsRunning => GraphStatus == GraphStatus.Running;

    /// <summary>
    /// Set while the graph is being reset: task systems then skip handing on their transitions.
    /// </summary>
    public bool                 IsResettingMode;

    public string GraphName => Definition != null ? Definition.Name : null;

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
}
}
