/*
 * Places a grab point on a surface behind an extendable game item and keeps its visual in step
 * with drag distances. CreateEntity sphere-casts backward from above the item. On a hit it marks
 * the item as grabbing, spawns a prefab visual parented to the item and fills the selectable and
 * transform lists. SetDistance and SetDistanceVisual call UpdatePosition, which eases the stretch
 * scale, rescales the visual's children and refreshes the entity data. The stretch and visibility
 * setters only store values for the next update. DestroyEntity undoes the grabbing, the visual and
 * the lists.
 */
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Input;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class GrabPoint : ManagedEntity
    {
        /// <summary>
        /// Chooses which prefab CreateVisual spawns and supplies the default material change key
        /// for that visual type.
        /// </summary>
        private GrabPointConfig _config;

        /// <summary>
        /// World point of the surface hit, used for the visual's starting place and written into
        /// every LocalTransform entry.
        /// </summary>
        private Vector3 _position;

        private GameObject _grabPointVisualGameObject = null;
        private Transform _grabPointVisualTransform = null;

        private GameItemInstance _extendableGameItem = null;

        private Vector3 _initialLocalPosition = Vector3.zero;
        private Vector3 _worldNormal = Vector3.zero;

        // distance to main ring origin
        private float _absDistanceMin = 0f;
        private float _absDistance = 0f;
        /// <summary>
        /// Multiplies the scale of the visual's ordinary children. It is zero after CreateVisual,
        /// so those children stay invisible until a visual distance is set.
        /// </summary>
        private float _absDistanceVisual = 0f;

        // visual distance from its configured position
        private float _absVisualOffset = 0f;
        private float _visualVisibilityScale = 1f;
        /// <summary>
        /// Eased value that moves toward _inputVisualStretchFactor a step per UpdatePosition.
        /// </summary>
        private float _visualStretchScale = 1f;
        private float _visualStretchDistance = 0f;
        private float _inputVisualStretchFactor = 0f;

        public GameItemInstance ExtendableGameItem => _extendableGameItem;

        public Vector3 WorldNormal => _worldNormal;

        public float Distance => _absDistance;

        public float DistanceMin => _absDistanceMin;

        /// <summary>
        /// Notifies the grab tool before the base teardown. The visual's children are only scaled
        /// to zero here; the visual object itself is removed by DestroyVisual.
        /// </summary>
        public override void Destroy()
        {
            ModManager.Instance.GetModBehaviour<MGrabTool>().OnGrabPointRemoval(this);
            base.Destroy();
            if (_grabPointVisualTransform != null)
            {
                foreach (Transform childTransform in _grabPointVisualTransform)
                {
                    childTransform.transform.localScale = Vector3.zero;
                }
            }
        }

        public void SetDistance(float distance)
        {
            _absDistance = distance;
            UpdatePosition();
        }

        public void SetDistanceVisual(float distance)
        {
            _absDistanceVisual = distance;
            UpdatePosition();
        }

        public void SetVisualStretchFactor(float inputStretchFactor)
        {
            // Stores the target only; the eased stretch follows it over later UpdatePosition
            // calls.
            _inputVisualStretchFactor = inputStretchFactor;        }

        public void SetVisualVisibilityScale(float visibilityScale)
        {
            // Applied at the next UpdateVisualScale.
            _visualVisibilityScale = visibilityScale;
        }

        public void UpdatePosition()
        {
            // Returns early when no item is bound or no visual was created, since the visual hangs under the item.
            if(!_extendableGameItem || _grabPointVisualTransform == null)
                return;

            _visualStretchScale = AnimateStretchFactor(_inputVisualStretchFactor);
            UpdateVisualScale();
            // Writes _position into the entity's transform data and sets state 98 as selectable on
            // every update.
            UpdateECTransform();
            UpdateECSelectable(true);
        }

        private void CreateVisual()
        {
            Transform parentTransform = _extendableGameItem.GameObjectTransform;
            switch (_config.visualType)
            {
                case GrabPointVisualType.MaterialChangeGameItem:
                    _grabPointVisualGameObject = Object.Instantiate(ReferenceAssets.Instance.PrefabGrabPointMaterialChange, parentTransform);
                    break;
                case GrabPointVisualType.PickupItem:
                    _grabPointVisualGameObject = Object.Instantiate(ReferenceAssets.Instance.PrefabGrabPointPurchase, parentTransform);
                    break;
                case GrabPointVisualType.Ring:
                    _grabPointVisualGameObject = Object.Instantiate(ReferenceAssets.Instance.PrefabGrabPoint, parentTransform);
                    break;
            }
            _grabPointVisualTransform = _grabPointVisualGameObject.transform;

            // Converts the world hit point into the item's local space, so the visual sits on the
            // hit point while moving with the item. Its world rotation is reset to identity.
            Vector3 localPointPos = _grabPointVisualTransform.parent.InverseTransformPoint(_position);
            _grabPointVisualTransform.localPosition = new Vector3(localPointPos.x, localPointPos.y, localPointPos.z);
            _grabPointVisualTransform.rotation = Quaternion.identity;

            // The material-change visual has its trail child switched off and is initialised with
            // the configured default key.
            if (_config.visualType == GrabPointVisualType.MaterialChangeGameItem)
            {
                _grabPointVisualTransform.Find("_StaffMagnet_Mat_FX_Trail").gameObject.SetActive(false);
                MaterialChangeGrabPointVisual materialChangeGrabPointVisual = _grabPointVisualGameObject.GetComponentInChildren<MaterialChangeGrabPointVisual>();
                materialChangeGrabPointVisual.Init(_config.stats.defaultMaterialChangeKey);
            }

            _grabPointVisualGameObject.transform.localScale = Vector3.one;

            // Resets all distances for the new visual. Because _absDistanceVisual is zero, the
            // next UpdatePosition scales the ordinary children to zero.
            _absDistance = 0f;
            _absDistanceMin = 0f;
            _absDistanceVisual = 0f;
            _absVisualOffset = 0f;
            _initialLocalPosition = new Vector3(localPointPos.x, localPointPos.y, localPointPos.z);
            _worldNormal = Vector3.zero;
        }
        private void DestroyVisual()
        {
            UnityEngine.Object.Destroy(_grabPointVisualGameObject);
        }
        public virtual void CreateEntity()
        {
            Vector3 extendableGameItemPosition = _extendableGameItem.GameObjectTransform.position;

            // Starts the casts 8 units above the item's origin.
            extendableGameItemPosition.y += 8.0f;

            Vector3 extendableGameItemForward = _extendableGameItem.GameObjectTransform.forward;
            Vector3 hitForward = Vector3.zero;

            Vector3 worldSpawnPosition = Vector3.zero;

            // Bit masks for layers 8, 15 and 14. The casts try environment, then grabbable
            // furniture, then items, and the first hit wins.
            var environmentLayer = 1 << 8;
            var itemLayer = 1 << 15;

            var grabbableFurnitureLayer = 1 << 14;

            RaycastHit raycastHitResult;

            // A sphere of radius 0.5 is swept along the item's backward direction for up to 50
            // units. For example, a wall 3 units behind gives its contact point and surface
            // normal.
            if (Physics.SphereCast(extendableGameItemPosition, 0.5f, -extendableGameItemForward, out raycastHitResult, 50.0f, environmentLayer))
            {
                worldSpawnPosition = raycastHitResult.point;
                hitForward = raycastHitResult.normal;
            }
            else if (Physics.SphereCast(extendableGameItemPosition, 0.5f, -extendableGameItemForward, out raycastHitResult, 50.0f, grabbableFurnitureLayer))
            {
                worldSpawnPosition = raycastHitResult.point;
                hitForward = raycastHitResult.normal;
            }
            else if (Physics.SphereCast(extendableGameItemPosition, 0.5f, -extendableGameItemForward, out raycastHitResult, 50.0f, itemLayer)) //on the same item
            {
                worldSpawnPosition = raycastHitResult.point;
                hitForward = raycastHitResult.normal;
            }
            else
                return;

            // Grabbing state 98 is added only after a hit; DestroyEntity removes the same value.
            _extendableGameItem.AddGrabbing(98);
            _position = worldSpawnPosition;
            CreateVisual();
            CreateECSelectable();

            // Set after CreateVisual because CreateVisual zeroes _worldNormal.
            _worldNormal = hitForward;
        }
        public void DestroyEntity()
        {
            // Reverses CreateEntity: releases the item's grabbing state, destroys the visual and
            // empties both entity lists.
            _extendableGameItem.RemoveGrabbing(98);
            DestroyVisual();
            DestroyECSelectable();
        }

        private void UpdateECSelectable(bool bSelectable)
        {
            // Clears all controller states on each target before setting state 98, so only that
            // state remains.
            foreach (ISelectableTargetData selectableTargetData in this.ECSelectableComponent)
            {
                selectableTargetData.TargetData.ClearManipulatorControllerStates();
                selectableTargetData.TargetData.SetManipulatorControllerState(98, bSelectable);
            }
        }
        public void OnInputMethodChange()
        {
            // Re-reads the visual's current world position into local space, leaving its place
            // unchanged, and resets its world rotation to identity.
            Vector3 localPointPos = _grabPointVisualTransform.parent.InverseTransformPoint(_grabPointVisualTransform.position);
            _grabPointVisualTransform.localPosition = new Vector3(localPointPos.x, localPointPos.y, localPointPos.z);
            _grabPointVisualTransform.rotation = Quaternion.identity;
        }

        private float AnimateStretchFactor(float inputFactor)
        {
            // Moves 22% of the remaining gap per call. Starting at 0 with a target of 1, it gives
            // 0.22, then 0.3916, then about 0.525.
            return Mathf.Lerp(_visualStretchScale, inputFactor, 0.22f);
        }

        private void UpdateVisualScale()
        {
            // Only direct children are visited. Children named PurchaseVFX or PurchaseVFX_Auto
            // keep their scale.
            foreach (Transform childTransform in _grabPointVisualTransform)
            {
                if (childTransform.name is "PurchaseVFX" or "PurchaseVFX_Auto")
                {
                    continue;
                }
                // Effect children whose lowercased name contains "mat_fx" get an effect scale of
                // (stretch distance + offset) × 0.04, so an offset of 25 gives 1.0. Other children
                // get a uniform scale of stretch × visibility × visual distance, so 0.5 × 1 × 4
                // gives 2.
                if (childTransform.gameObject.name.ToLower().Contains("mat_fx"))
                    IEffectState.SetScale(childTransform.gameObject, (_visualStretchDistance + _absVisualOffset) * 0.04f);
                else
                    childTransform.transform.localScale = Vector3.one * (_visualStretchScale * _visualVisibilityScale * _absDistanceVisual);
            }
        }

        private void UpdateECTransform()
        {
            foreach (IComponentValueLookup componentValueLookup in this.ECTransformCollection)
            {
                // Only entries that are LocalTransform receive _position.
                if (componentValueLookup is LocalTransform localTransform)
                    localTransform.Position = _position;
            }
        }

        /// <summary>
        /// The selectable targets of the grab point's entity, while it has one.
        /// </summary>
        public System.Collections.Generic.List<ISelectableTargetData> ECSelectableComponent { get; } = new System.Collections.Generic.List<ISelectableTargetData>();

        /// <summary>
        /// The transform values of the grab point's entity.
        /// </summary>
        public System.Collections.Generic.List<IComponentValueLookup> ECTransformCollection { get; } = new System.Collections.Generic.List<IComponentValueLookup>();

        /// <summary>
        /// The item the grab point stands on: the extendable item it belongs to.
        /// </summary>
        public GameItemInstance OccupantGameItemInstance => _extendableGameItem;

        public GrabPointExtendableComponent ExtendableGrabPointComponent { get; set; }

        private void CreateECSelectable()
        {
            // Clearing first keeps exactly one selectable entry and one transform entry after each
            // successful CreateEntity.
            ECSelectableComponent.Clear();
            ECSelectableComponent.Add(new SelectableTargetData());
            ECTransformCollection.Clear();
            ECTransformCollection.Add(new LocalTransform { Position = _position });
        }

        private void DestroyECSelectable()
        {
            ECSelectableComponent.Clear();
            ECTransformCollection.Clear();
        }

        /// <summary>
        /// Starts the next drag from the grab point's current distance.
        /// </summary>
        public void ResetDragStartGrabPointCurrentDistance()
        {
            // Drops the visual offset and snaps the visual distance to the logical distance. The
            // change shows at the next UpdatePosition.
            _absVisualOffset = 0f;
            _absDistanceVisual = _absDistance;
        }
    }
}
