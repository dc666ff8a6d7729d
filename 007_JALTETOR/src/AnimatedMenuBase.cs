namespace JALTETOR
{
    /// <summary>
    /// A menu that plays an animation when it opens and closes.
    /// </summary>
    public abstract class AnimatedMenuBase : MenuBase
    {
    }
}
