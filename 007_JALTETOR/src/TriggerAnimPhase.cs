namespace JALTETOR
{
  /// <summary>
  /// Phases of a triggered animation. Queued is listed last, so its numeric value is not its place
  /// in the sequence.
  /// </summary>
  public enum TriggerAnimPhase
  {
    None,
    Requested,
    Started,
    Complete,
    Queued,
    // Phases of the interact-anim tasks, combined as flags.
    Entering = 1 << 3,
    Animating = 1 << 4,
    Exiting = 1 << 5,
    Finished = 1 << 6,
    InProgress = 1 << 7,
    Transitioning = 1 << 8,
  }
}
