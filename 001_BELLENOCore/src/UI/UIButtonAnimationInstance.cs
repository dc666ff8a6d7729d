namespace BELLENO.Core.UI
{
    public abstract class UIButtonAnimationInstance
    {
        /// <summary>
        /// Takes the button's current active state on each call and returns a bool to the caller.
        /// </summary>
        public abstract bool Update(bool active);

        /// <summary>
        /// Moves time toward target by speed * deltaTime without passing it; true once it is there.
        /// </summary>
        protected static bool LerpLoop(ref float time, float target, float speed, float deltaTime)
        {
            float step = speed * deltaTime;
            if (System.Math.Abs(target - time) <= step)
            {
                time = target;
                return true;
            }
            time += time < target ? step : -step;
            return false;
        }
    }
}
