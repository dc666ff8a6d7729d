/*
 * Every update copies the global character list into a native list and schedules a parallel job
 * over each entity that has door logic and a transform. For each door, character positions are
 * divided by the grid cell size and tested against the door's rotated detection area. The first
 * character found inside calls TimeInitialize on that door's logic. Capsule-shaped areas get a
 * second test that also checks points shifted up and down from the character.
 */
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class ESDoorLogicAutomatic : SystemBase
    {
        private ComponentDataFromEntity<ECTransform> _cfeTransform;

        protected override void OnCreate()
        {
            this._cfeTransform = GetComponentDataFromEntity<ECTransform>(true);
        }

        protected override void OnUpdate()
        {
            // The list is disposed by WithDisposeOnCompletion once the job finishes, so nothing in
            // OnUpdate frees it.
            NativeList<Entity> characters = new NativeList<Entity>(ECCharacter.Characters.Length, Allocator.Persistent);
            for (int i = 0; i < ECCharacter.Characters.Length; i++)
            {
                characters.Add(ECCharacter.Characters[i]);
            }
            // The lookup is fetched again each update so the job registers a current read
            // dependency on ECTransform.
            this._cfeTransform = GetComponentDataFromEntity<ECTransform>(true);
            // The lambda captures this local copy, because Entities.ForEach cannot capture fields
            // of the system.
            ComponentDataFromEntity<ECTransform> transformComponents = this._cfeTransform;
            Entities
                .WithReadOnly(characters)
                .WithReadOnly(transformComponents)
                .WithDisposeOnCompletion(characters)
                .ForEach((ref ECDoorLogicAutomatic doorLogic, in ECTransform doorTransform) =>
                {
                    Vector3 area = doorLogic.detectionArea.areaSize;
                    for (int i = 0; i < characters.Length; i++)
                    {
                        ECTransform characterTransform = transformComponents[characters[i]];
                        // The positions are converted to cells by dividing by CELL_SIZE before the
                        // area test.
                        if (((Vector3)characterTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize).IsInArea(doorTransform.Rotation, doorTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize, area, 1f))
                        {
                            doorLogic.TimeInitialize();
                            // One character inside the area is enough, so the remaining characters
                            // are not checked for this door.
                            break;
                        }
                        // This test runs only when the box test failed and the area is a capsule;
                        // it also catches characters just above or below the capsule.
                        if (doorLogic.detectionArea.isCapsule && (((Vector3)characterTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize).IsInCapsuleArea(doorTransform.Rotation, doorTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize, area, 1f) || (((Vector3)characterTransform.Position + Vector3.up * (1f / BELLENO.Core.Grid.GridCoord.CellSize)) / BELLENO.Core.Grid.GridCoord.CellSize).IsInCapsuleArea(doorTransform.Rotation, doorTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize, area, 1f) || (((Vector3)characterTransform.Position + Vector3.down * (1f / BELLENO.Core.Grid.GridCoord.CellSize)) / BELLENO.Core.Grid.GridCoord.CellSize).IsInCapsuleArea(doorTransform.Rotation, doorTransform.Position / BELLENO.Core.Grid.GridCoord.CellSize, area, 1f)))
                        {
                            doorLogic.TimeInitialize();
                            break;
                        }
                    }
                }).ScheduleParallel();
        }
    }
}
