using BELLENO.Core.Utils;

namespace BELLENO.Core
{
    /// <summary>
    /// A game system with one instance at a time, reached through Instance while it lives.
    /// </summary>
    public abstract class StaticGameSystem<T> : MustCallDestroy, IGameSystem, IStaticGameSystem
        where T : StaticGameSystem<T>
    {
        public static T Instance { get; private set; }

        protected StaticGameSystem()
        {
            Instance = (T)this;
        }

        public void SetInstance(IGameSystem instance)
        {
            Instance = (T)instance;
        }

        public override void Destroy()
        {
            if (Instance == this)
                Instance = null;
            base.Destroy();
        }
    }
}
