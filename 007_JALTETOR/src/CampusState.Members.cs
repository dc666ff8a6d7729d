namespace JALTETOR
{
    public partial class CampusState
    {
        /// <summary>
        /// The campus's activities and who offers them.
        /// </summary>
        public ActivityController ActivityController { get; } = new ActivityController();

        /// <summary>
        /// The entities of the world the campus lives in.
        /// </summary>
        public Unity.Entities.EntityManager entityManager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

        /// <summary> The students' average attendance rate. </summary>
        public float AttendenceRateAverage { get; set; }

        private readonly System.Collections.Generic.Dictionary<BELLENO.Core.Platform.Campus.CampusStateEnum, System.Action> _campusStateHandlers = new System.Collections.Generic.Dictionary<BELLENO.Core.Platform.Campus.CampusStateEnum, System.Action>();

        /// <summary> Calls the handler when the campus reaches the state. </summary>
        public void RegisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum state, System.Action handler)
        {
            _campusStateHandlers.TryGetValue(state, out var handlers);
            _campusStateHandlers[state] = handlers + handler;
        }

        public void DeregisterOnCampusStateChange(BELLENO.Core.Platform.Campus.CampusStateEnum state, System.Action handler)
        {
            if (_campusStateHandlers.TryGetValue(state, out var handlers))
                _campusStateHandlers[state] = handlers - handler;
        }
    }
}
