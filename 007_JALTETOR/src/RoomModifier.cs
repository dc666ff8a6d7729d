/*
 * Abstract base for room modifiers. Subclasses implement paired hooks that apply and remove an
 * effect on a room or an item from a source entity, plus a HUD query. IsValid gates them on
 * serialized prerequisites.
 */
using System;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    [Serializable]
    public abstract class RoomModifier : IValidateData
    {
        /// <summary>
        /// Serialized by reference so the array can hold subclass instances. A null array counts as
        /// having no prerequisites.
        /// </summary>
        [SerializeReference] private RoomModifier_Prerequisites[] _prerequisites;

        public string name => GetType().Name;

        /// <summary>
        /// Returns true when there are no prerequisites or when every one passes. It stops at the
        /// first failure, so with three prerequisites where the second fails, the third is never
        /// checked.
        /// </summary>
        public bool IsValid(RoomInstance room)
        {
            bool valid = true;
            if (_prerequisites != null)
            {
                foreach (RoomModifier_Prerequisites prerequisite in _prerequisites)
                {
                    if (!prerequisite.IsValid(room))
                    {
                        valid = false;
                        break;
                    }
                }
            }

            return valid;
        }

        public abstract void Apply(RoomInstance room, Entity source);
        public abstract void Remove(RoomInstance room, Entity source);
        public abstract void ApplyToItem(GameItemInstance item, Entity source);
        public abstract void RemoveFromItem(GameItemInstance item, Entity source);
        public abstract bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon);

        public string ValidationText { get; set; }
        public LogLevel ValidationLevel { get; set; }
        public virtual void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
        }
    }
}
