/*
 * Sets each cursor-selectable entity's worldSpacePosition every frame on the main thread. The
 * default is the entity's transform position raised 1.1 units. When the entity's managed object
 * has a CapsuleCollider, the position becomes the midpoint of two points on the capsule's axis
 * instead. Those points are built in the collider's local space and then converted to world space.
 */
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

#pragma warning disable 0108
#pragma warning disable 0109

using BELLENO.Core.Logging;
namespace JALTETOR
{
    public partial class ESCursorSelectColliderOffset : SystemBase
    {
        private const int FrameSpread = 16;

        protected override void OnUpdate()
        {
            int updateFrame = UnityEngine.Time.frameCount & 15;

            Entities
                .ForEach((ref ECCursorSelectable selectable, in ECManagedEntityRef managedEntityRef, in ECTransform transform) =>
                {
                    MonoBehaviour monoBehaviour;
                    // An entity whose managed object can't be resolved keeps its previous
                    // worldSpacePosition.
                    if (!managedEntityRef.Get(out monoBehaviour))
                        return;

                    #region ESCursorSelectColliderOffset.PositionOffset

                    Vector3 vector = (Vector3)transform.Position + new Vector3(0.0f, 1.1f, 0.0f);
                    CapsuleCollider capsuleCollider;

                    if (monoBehaviour.TryGetComponent<CapsuleCollider>(out capsuleCollider))
                    {
                        // Unity encodes the capsule axis as 0 for X, 1 for Y and 2 for Z.
                        var direction = capsuleCollider.direction;

                        Vector3 point1 = new();
                        Vector3 point0 = new();

                        // If capsuleCollider.direction equals 0
                        if (direction == 0)
                        {
                            point1 = new Vector3(vector.x + capsuleCollider.height * 0.5f - capsuleCollider.center.x -
                                                 capsuleCollider.radius, capsuleCollider.center.y, capsuleCollider.center.z);

                            point0 = new Vector3(-(vector.x + capsuleCollider.height * 0.5f - capsuleCollider.center.x),
                                capsuleCollider.center.y, capsuleCollider.center.z);
                        }
                        else if (direction == 1)
                        {
                            // For the Y axis both points stay at zero, so the result is the
                            // collider transform's world position. Any other direction value
                            // behaves the same way.
                            Log.Unimplemented();
                        }
                        else if (direction == 2)
                        {
                            // Example: vector.z 0, height 2, center.z 0 and radius 0.5 give
                            // point1.z 0.5 and point0.z -1, so the local midpoint lies at z -0.25.
                            point1 = new Vector3(capsuleCollider.center.x, capsuleCollider.center.y,
                                vector.z + capsuleCollider.height * 0.5f - capsuleCollider.center.z - capsuleCollider.radius);

                            point0 = new Vector3(capsuleCollider.center.x, capsuleCollider.center.y,
                                -(vector.z + capsuleCollider.height * 0.5f - capsuleCollider.center.z));
                        }

                        Vector3 worldPoint1 = capsuleCollider.transform.TransformPoint(point1);
                        Vector3 worldPoint0 = capsuleCollider.transform.TransformPoint(point0);

                        // TransformPoint is affine, so the midpoint of the two world points equals
                        // the transformed local midpoint.
                        vector = Vector3.Lerp(worldPoint0, worldPoint1, 0.5f);

                        #endregion
                    }

                    selectable.worldSpacePosition = vector;
                })
                .WithoutBurst()
                .Run();
        }
    }
}
#pragma warning restore 0108
#pragma warning restore 0109
