using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.StaffJobEvents
{
    public class JobStarted : IGameEvent
    {
        public Entity Staff;
        public StaffJobInstance Job;
    }

    /// <summary>
    /// Raised when a job stops, whether or not it completed; JobComplete carries the definition
    /// instead of the instance.
    /// </summary>
    public class JobEnded : IGameEvent
    {
        public Entity Staff;
        public StaffJobInstance Job;
    }
    
    public class JobComplete : IGameEvent
    {
        public Entity Staff;
        public StaffJobDefinition Definition;

        public static System.Action<JobComplete> Event;
    }
    
    /// <summary>
    /// Carries the staff instance rather than the entity, unlike the other job messages.
    /// </summary>
    public class JobFailed : IGameEvent
    {
        public StaffInstance Staff;
    }
}

namespace JALTETOR.StaffJobEvents.Item
{
    /// <summary>
    /// Raised when the MaintenanceRequired flag is absent from an item's functional state.
    /// </summary>
    public class MaintenanceNotRequired : IGameEvent //Fired when an item's functional state does not have MaintenanceRequired
    {
        public Entity Entity;
    }

    public class MaintenanceRequired : IGameEvent //Fired when an item's functional state has the added MaintenanceRequired
    {
        public Entity Entity;
    }

    public class MaintenanceFunctional : IGameEvent //Fired when an item's functional state has the added MaintenanceFunctional
    {
        public Entity Entity;
    }

    public class MaintenanceNotFunctional : IGameEvent //Fired when an item's functional state has the added MaintenanceNotFunctional
    {
        public Entity Entity;

        /// <summary> The item whose entity this is. </summary>
        public GameItemInstance EntityItemComponent => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentObject<GameItemInstance>(Entity);
    }
}
