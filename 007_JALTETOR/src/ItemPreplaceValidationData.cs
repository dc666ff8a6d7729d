using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The state of an item's placement checks while it is being moved: its result, overlap test
    /// points and the material that flashes on it.
    /// </summary>
    public class ItemPreplaceValidationData : ScriptableObject
    {
        public ItemPreplaceValidationResult Result;
        public Material FlashMaterial;
        public List<Vector3> overlapOffsets = new List<Vector3>();
        public bool bOverlapResult;
        public GameObject Gizmo;

        public void CreateGizmo(GameObject parent)
        {
            Gizmo = parent;
        }

        public void TestEntityState(GameItemInstance entity)
        {
            Result = entity == null ? ItemPreplaceValidationResult.Invalid : Result;
        }

        public void DestroyGizmos(bool immediate)
        {
            Gizmo = null;
        }

        public void Cleanup()
        {
            overlapOffsets.Clear();
            bOverlapResult = false;
        }
    }
}
