using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Core;
using Unity.Entities;

namespace BELLENO.Core.Simulation.Interaction
{
    /// <summary>
    /// Characters entering and leaving interactions.
    /// </summary>
    public static class Interaction
    {
        /// <summary>
        /// The character leaves the interaction it is in.
        /// </summary>
        public static void ExitInteraction(Entity character, TimeData time)
        {
            if (!character.TryGetComponentData(out Char data) || data.CurInteraction == null)
                return;
            data.CurInteraction = null;
            character.SetComponentData(data);
        }

        /// <summary>
        /// The finished interactions are no longer valid to join.
        /// </summary>
        public static void FinishList(List<JALTETOR.InteractionInstance> interactions, TimeData time)
        {
            foreach (var interaction in interactions)
                if (interaction != null)
                    interaction.IsValid = false;
        }
    }
}
