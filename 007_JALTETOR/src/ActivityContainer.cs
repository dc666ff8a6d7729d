using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The activities an owner (a game item or a character) offers or runs.
    /// </summary>
    public class ActivityContainer
    {
        private readonly IActivityOwner _owner;

        private readonly List<ActivitySetup> _setups = new List<ActivitySetup>();

        public ActivityContainer()
        {
        }

        public ActivityContainer(IActivityOwner owner)
        {
            _owner = owner;
        }

        public bool IsEmpty => _setups.Count == 0;

        /// <summary>
        /// Adds the set unless it is already held; returns whether it was added.
        /// </summary>
        public bool TryAdd(GameItemInstance owner, ActivitySetup setup)
        {
            if (setup == null || _setups.Contains(setup))
                return false;
            _setups.Add(setup);
            return true;
        }

        /// <summary>
        /// The action the owner runs now; a new one replaces it.
        /// </summary>
        public object CurrentAction { get; private set; }

        public void SetCurrentAction(object action)
        {
            CurrentAction = action;
        }

        /// <summary>
        /// A reference to the owner's current state, resolved when it is read.
        /// </summary>
        public StateRef CurrentStateRef => new StateRef(this);

        public readonly struct StateRef
        {
            private readonly ActivityContainer _container;

            public StateRef(ActivityContainer container) => _container = container;

            /// <summary>
            /// The action the container runs at the time of the call.
            /// </summary>
            public object ResolveToReference() => _container.CurrentAction;
        }

        /// <summary>
        /// Ends the current action if it is of type T.
        /// </summary>
        public void Destroy<T>()
        {
            if (CurrentAction is T)
                CurrentAction = null;
        }

        /// <summary>
        /// Ends the current action and drops every activity set.
        /// </summary>
        public void Destroy()
        {
            CurrentAction = null;
            _setups.Clear();
        }
    }
}
