using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESStaffBreaks
    {
        /// <summary>
        /// The game manager's entity, which holds the game time singleton.
        /// </summary>
        private EntityQuery gameManager => GetEntityQuery(ComponentType.ReadOnly<ECGameTime>());

        /// <summary>
        /// The break settings of the loaded level.
        /// </summary>
        private StaffBreaksManagerConfig manager => LevelManager.Instance.LevelConfig.StaffBreaksManagerConfig;

        /// <summary>
        /// The staff members behind managed entity ids.
        /// </summary>
        private static class SM
        {
            /// <summary>
            /// True while the directory holds a staff member under the id.
            /// </summary>
            public static bool IsValid(int id) => GetManaged(id) != null;

            public static StaffInstance GetManaged(int id) =>
                ManagedEntityDirectory.TryGetReference(id, out ManagedEntity managed) ? managed as StaffInstance : null;
        }
    }
}
