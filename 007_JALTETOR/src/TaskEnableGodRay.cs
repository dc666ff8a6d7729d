/*
 * Authoring definition for the god-ray task, which converts into an EDBTaskEnableGodRay element.
 * CreateBlittable always copies Mode and RayScalar, then copies only the target data that Mode
 * selects. ValidateDataInternal performs no checks.
 */
using UnityEngine;
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskEnableGodRay : TaskDefinition<EDBTaskEnableGodRay>
    {
        /// <summary>
        /// The values are explicit because Unity serializes enums by number, so changing them would
        /// alter what saved assets mean.
        /// </summary>
        public enum TargetMode
        {
            Character = 0,
            GameItem = 1,
            GameItemDefinition = 2,
            RoomDefinition = 3
        }
        public TargetMode Mode;
        public float RayScalar;
        [SerializeReference]
        public DynamicEntity_Character TargetCharacter;
        [SerializeReference]
        public DynamicEntity_Item TargetItem;
        public int TargetRoomDefinition;
        public int TargetItemDefinition;
        public int TargetItemRoomDefinition;

        public override void CreateBlittable(ref EDBTaskEnableGodRay element, GraphDefinition graph)
        {
            element.Mode = this.Mode;
            element.RayScalar = this.RayScalar;
            // For example, with Mode set to GameItemDefinition, TargetItemDefinition and
            // TargetItemRoomDefinition are copied, while TargetCharacter, TargetItem and
            // TargetRoomDefinition stay untouched.
            switch (this.Mode)
            {
            case TargetMode.Character:
                // The authoring reference is resolved against the graph into an EntityBlittable;
                // the item case below passes the same false flag.
                element.TargetCharacter = new EntityBlittable(TargetCharacter, graph, false);
                break;
            case TargetMode.GameItem:
                element.TargetItem = new EntityBlittable(TargetItem, graph, false);
                break;
            case TargetMode.GameItemDefinition:
                element.TargetItemDefinition = this.TargetItemDefinition;
                element.TargetItemRoomDefinition = this.TargetItemRoomDefinition;
                break;
            case TargetMode.RoomDefinition:
                element.TargetRoomDefinition = this.TargetRoomDefinition;
                break;
            }
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
