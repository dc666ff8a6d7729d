/*
 * Keeps a list of cluster entities and a separate debug cluster entity. It has methods to create
 * and destroy clusters and to add or remove member entities, and handlers for student Arrived and
 * Destroyed events.
 */
namespace JALTETOR
{
    public class CharacterClusterManager : BELLENO.Core.Utils.MustCallDestroy, BELLENO.Core.IGameSystem, BELLENO.Core.ISystemPauseWithGame
    {
        private Unity.Entities.Entity _debugCluster;
        private System.Collections.Generic.List<Unity.Entities.Entity> _clusters;
        /// <summary>
        /// Static, so every CharacterClusterManager instance shares this one field.
        /// </summary>
        private static CharacterClusterManager.MemberParam _memberParam;

        private void OnStudentArrived(JALTETOR.CharacterEvents.Student.Arrived e) { }
        private void OnStudentDestroyed(JALTETOR.CharacterEvents.Student.Destroyed e) { }
        public override void Destroy() { }
        public Unity.Entities.Entity CreateCluster() { return default; }
        public void DestroyCluster(Unity.Entities.Entity cluster) { }
        public void AddToCluster(Unity.Entities.Entity cluster, Unity.Entities.Entity member) { }
        public void RemoveFromCluster(Unity.Entities.Entity cluster, Unity.Entities.Entity member) { }

        static CharacterClusterManager() { }

        /// <summary>
        /// Wraps a single member entity in a reference type.
        /// </summary>
        private class MemberParam
        {
            public Unity.Entities.Entity Member;
        }
    }
}
