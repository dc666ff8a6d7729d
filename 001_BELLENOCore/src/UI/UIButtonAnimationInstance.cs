namespace BELLENO.Core.UI
{
    public abstract class UIButtonAnimationInstance
    {
        /// <summary>
        /// Takes the button's current active state on each call and returns a bool to the caller.
        /// </summary>
        public abstract bool Update(bool active);
    }
}
