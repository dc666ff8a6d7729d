using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using static OSPublicAPI;

namespace JALTETOR
{
    public partial class ESJobHaunting : SystemBase, ISystemPauseWithGame
    {
        /// <summary>
        /// Each frame, characters standing in a room haunted for them get a mood bonus scaled by
        /// frame time, written back to their attributes.
        /// </summary>
        protected override void OnUpdate()
        {

            if (HauntedRoomManager.I is null)
            {
                return;
            }

            HauntedRoomManager hauntedManager = HauntedRoomManager.I;
            float deltaTime = Time.DeltaTime;
            // Sized to the current haunting count; rooms are added once per character whose mood
            // reaches 1, so the same room can appear more than once.
            List<HauntedRoom> endedHauntings = new List<HauntedRoom>(HauntedRoomManager.I.hauntings.Count);

            Entities.ForEach((in ECManagedEntityRef entityRef, ref ECCharacterAttributes attributes) =>
            {

                HauntedRoom hauntedRoom = default;

                if (!hauntedManager.IsRoomHaunted(attributes.currentRoomId, attributes.characterId, out hauntedRoom)) return;

                // Clamped to 0..1, e.g. mood 0.9 plus bonus 2 at deltaTime 0.1 gives 1.0, ending
                // that haunting.
                float mood = Mathf.Clamp01(attributes.mood + hauntedRoom.BonusHaunting * deltaTime);
                attributes.mood = mood;

                if (mood >= 1.0f)
                {
                    endedHauntings.Add(hauntedRoom);
                    return;
                }

                print($"[ESJobHaunting] - Entity {attributes.characterId.id} add bonus {hauntedRoom.BonusHaunting * deltaTime} for staying on a haunted room {hauntedRoom.roomID}. Mood = {mood}");

            }).WithoutBurst().Run();

            // An ended haunting stops and its effects go, as when its room is removed; a room listed
            // twice is stopped again harmlessly.
            foreach (HauntedRoom endedHaunting in endedHauntings)
            {
                hauntedManager.StopHaunting(endedHaunting);
                endedHaunting.Destroy();
            }
        }
    }
}
