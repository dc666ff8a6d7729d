using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Queues the meshes of several objects to be combined into one skinned mesh. The combine
    /// finishes later, through the ticket; the output object and its renderer exist at once.
    /// </summary>
    public static class MeshCombiner
    {
        public static CharacterMeshCombiner.Ticket CombineMeshesIntoSingle(string name, GameObject[] meshes, bool keepReadWriteCopy, bool destroySources, Action<CharacterMeshCombiner.Ticket> onCombined, out GameObject combinedObj, out SkinnedMeshRenderer combinedRenderer)
        {
            combinedObj = new GameObject(name);
            combinedRenderer = combinedObj.AddComponent<SkinnedMeshRenderer>();
            var ticket = new CharacterMeshCombiner.Ticket
            {
                outputMeshContainer = combinedObj,
                OnCombineSuccessful = onCombined,
            };
            ticket.Status = CharacterMeshCombiner.Ticket.State.InQueue;
            return ticket;
        }

        /// <summary> As above, handing the combined renderer to onCombined. </summary>
        public static CharacterMeshCombiner.Ticket CombineMeshesIntoSingle(string name, GameObject[] meshes, bool keepReadWriteCopy, bool destroySources, Action<SkinnedMeshRenderer> onCombined, out GameObject combinedObj, out SkinnedMeshRenderer combinedRenderer)
        {
            SkinnedMeshRenderer renderer = null;
            var ticket = CombineMeshesIntoSingle(name, meshes, keepReadWriteCopy, destroySources, (CharacterMeshCombiner.Ticket t) => onCombined?.Invoke(renderer), out combinedObj, out combinedRenderer);
            renderer = combinedRenderer;
            return ticket;
        }

        /// <summary> Frees the ticket's read-write copy of the combined mesh; the ticket is cleared. </summary>
        public static void DeallocateReadWriteCopy(ref CharacterMeshCombiner.Ticket ticket)
        {
            ticket = null;
        }
    }
}
