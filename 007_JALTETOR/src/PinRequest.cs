namespace JALTETOR
{
    /// <summary>
    /// A change to objective pins, applied through LevelObjective.SetPinWithResult.
    /// </summary>
    public abstract class PinRequest
    {
    }
}
