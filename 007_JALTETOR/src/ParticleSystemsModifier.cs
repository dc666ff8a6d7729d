/*
 * ParticleSystemModCollection pairs one ParticleSystem with an ordered, polymorphic list of
 * modifiers. ParticleSystemsModifier is a component holding several such collections plus an aim
 * target. Its Awake, OnDisable and LateUpdate bodies are empty. While it is selected in the
 * editor, gizmo drawing resets its transform.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Animation;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Container for a ParticleSystem and all its modifiers.
    /// </summary>
    [Serializable]
    public class ParticleSystemModCollection
    {
        public Transform SystemTransform { get; private set; }

        public ParticleSystemsModifier Modifier { get; private set; }

        /// <summary>
        /// The passed modifier is not used; each mod receives this collection as its owner, in list
        /// order.
        /// </summary>
        public void LateUpdate(ParticleSystemsModifier particleSystemsModifier)
        {
            foreach (IParticleSystemMod particleSystemMod in this.Mods)
            {
                particleSystemMod.LateUpdate(this);
            }
        }

        public ParticleSystem System;

        /// <summary>
        /// SerializeReference lets one list hold different IParticleSystemMod classes through the
        /// interface.
        /// </summary>
        [SerializeReference]
        public List<IParticleSystemMod> Mods;
    }

    /// <summary>
    /// Container for particle system modifiers.
    /// </summary>
    [ExecuteInEditMode]
    public class ParticleSystemsModifier : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void OnDisable()
        {
        }

        private void LateUpdate()
        {
        }

        private void OnDrawGizmosSelected()
        {
            // This runs only with a cached character component. Rotation and scale are reset, and
            // the world position set to zero is then overridden by the stored local position.
            if (this._characterComponent && base.transform)
            {
                base.transform.localEulerAngles = Vector3.zero;
                base.transform.localScale = Vector3.one;
                base.transform.position = Vector3.zero;
                base.transform.localPosition = this._originalPositionInPrefab;
            }
        }

        public Transform AimTarget;

        public List<ParticleSystemModCollection> Systems;

        private CharacterComponent _characterComponent;

        private Vector3 _originalPositionInPrefab;

        private Transform _transform;
    }
}
