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
  }
}
