/*
 * Moves camera focus among game entities. SetFocus targets one entity and can switch the cast sim
 * into its inspector state. The two cycle methods each build a candidate list and step through it
 * one entry per call. Both share one index, so alternating between them carries on from where the
 * other stopped.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;
using UnityConsole;
using UnityEngine;

namespace JALTETOR
{
    public class GameAccessShortcuts : IGameSystem
    {
        /// <summary>
        /// Position of the next target in the list the last cycle call built. It is reset to 0 when
        /// it falls outside a shorter list.
        /// </summary>
        int _cycleIndex = 0; 

        public void Destroy()
        {
        }

        public static void SetFocus(ManagedEntity entity, bool openInspector)
        {
            FocusUtils.SetFocusTarget(entity);

            if (openInspector)
            {
                Singleton.Get<CastSim>().SetCastSimState(CastSimState.Inspector);
            }
        }

        public void CycleToNext(RoomDefinition roomDefinition)
        {
            if (roomDefinition == null)
            {
                LogTool.LogError($"[FOCUS] RoomDefinition is null, unable to cycle focus to next entity.", LogChannel.Gameplay);
                return;
            }

            var castMemberManager = Singleton.Get<CastMemberManager>();

            // The main character comes first whatever its room. Cast members follow only if their
            // pinned location's room has the same Type as the given definition; a null link
            // anywhere on that path skips the member.
            var availableEntities = new List<ManagedEntity>();
            {
                ManagedEntity mainCharacter = castMemberManager.GetMainCharacter();
                if (mainCharacter != null)
                {
                    availableEntities.Add(mainCharacter);
                }
            }
            {
                var castMembers = castMemberManager.GetCastMembers();
                for (int index = 0, length = castMembers.Count; index < length; ++index)
                {
                    LocationNodeEntity locationNodeEntity = castMembers[index]?.Pin?.LocationNodeEntity;
                    if (locationNodeEntity?.RoomInstance != null)
                    {
                        RoomDefinition roomDefinition_ = locationNodeEntity.RoomInstance.Definition;
                        if (roomDefinition_?.Type == roomDefinition.Type)
                        {
                            availableEntities.Add(castMembers[index]);
                            continue;
                        }
                    }
                }                
            }

            if (availableEntities.Count == 0)
            {
                LogTool.LogError($"[FOCUS] No available focus targets found in {roomDefinition}.", LogChannel.Gameplay);
                return;
            }

            // The list is rebuilt on every call and can shrink, so a stored index past its end
            // restarts at 0.
            if (_cycleIndex >= availableEntities.Count)
            {
                _cycleIndex = 0;
            }

            ManagedEntity nextEntity = availableEntities[_cycleIndex];
            SetFocus(nextEntity, _cycleIndex > 0); // Do not open inspector ui if on this character because it would have been auto-opened

            // Example with three targets: successive calls focus index 0, 1, 2 and then wrap to 0,
            // opening the inspector only for indices 1 and 2.
            _cycleIndex = (_cycleIndex + 1) % availableEntities.Count;
        }

        public void CycleToNextStaff()
        {
            // Unlike CycleToNext, staff are not filtered by room, and an empty list returns
            // without logging.
            var availableEntities = Singleton.Get<CastMemberManager>().GetStaffMembers();
            if (availableEntities.Count == 0)
            {
                return;
            }

            if (_cycleIndex >= availableEntities.Count)
            {
                _cycleIndex = 0;
            }

            ManagedEntity nextEntity = availableEntities[_cycleIndex];
            SetFocus(nextEntity, _cycleIndex > 0);

            _cycleIndex = (_cycleIndex + 1) % availableEntities.Count;
        }
    }
}
