/*
 * Spawns and removes particle effects in response to animation events. SpawnFX(AnimationEvent)
 * forwards the event's string and float parameters to the SpawnFX(string, float) overload, and
 * Load sends a whole batch of name/time pairs through that same overload. _activeEffects pairs
 * each effect instance with the asset reference it came from. KillAllEffects uses that list to
 * return instances to the pool, and FindActiveEffect uses it to look one up by reference. A static
 * set of name/time pairs is shared by every listener and supplies the names that GetEventTypes
 * offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Animation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UE = UnityEngine;

namespace JALTETOR
{
    public partial class AnimationParticleEventListener : MonoBehaviour
    {
        [Serializable]
        public class FXData
        {
            public string Name;

            public List<FX> FXList;

            [Serializable]
            public class FX
            {
                public Transform Socket;

                public AssetReferenceT<GameObject> ParticleSystemRef;

                public bool HasDuration;

                public float DurationValue;

                public SystemLanguage FilterInclude;

                public SystemLanguage FilterExclude;

                /// <summary>
                /// Exclusion is checked first, so a language matching FilterExclude fails even if
                /// FilterInclude also matches it. When FilterInclude is left at Unknown, every
                /// non-excluded language passes; otherwise only languages matching FilterInclude
                /// pass.
                /// </summary>
                public bool IsFiltered(SystemLanguage systemLanguage)
                {
                    if (this.FilterExclude.Any(systemLanguage))
                    {
                        return false;
                    }
                    if (this.FilterInclude != SystemLanguage.Unknown)
                    {
                        return this.FilterInclude.Any(systemLanguage);
                    }
                    return true;
                }
            }
        }

        [SerializeField]
        private List<FXData> _FXData;

        /// <summary>
        /// Static, so one set is shared by all listeners; GetEventTypes draws the visible FX names
        /// from it.
        /// </summary>
        private static HashSet<(string, float)> _cacheActiveFX = new HashSet<(string, float)>();

        /// <summary>
        /// Keeping the source reference next to each instance lets FindActiveEffect match by
        /// reference and KillAllEffects return the instance.
        /// </summary>
        private List<ValueTuple<GameObject, AssetReferenceT<GameObject>>> _activeEffects;

        public void SpawnFX(AnimationEvent animationEvent)
        {
            string stringParameter = animationEvent.stringParameter;
            float floatParameter = animationEvent.floatParameter;
            this.SpawnFX(stringParameter, floatParameter);
        }

        public void KillAllEffects()
        {
            // In the main menu nothing is returned to the pool and the list keeps its entries.
            if (Game.IsMainMenu)
            {
                return;
            }
            // Walking backwards keeps RemoveAt(i) from shifting entries that have not been visited
            // yet.
            for (int i = this._activeEffects.Count - 1; i >= 0; i--)
            {
                GameObject effect = this._activeEffects[i].Item1;
                UE.Debug.Log("Return to Pool: " + effect.name, effect);
                UE.Debug.Log(effect.name + " kills all " + SimpleGameObjectPath.GetPath(effect.transform), effect);
                effect.ReturnToPool();
                this._activeEffects.RemoveAt(i);
            }
        }

        public static void GetEventTypes(List<AnimationEventTypeInfo> eventTypes)
        {
            string[] visibleFxNames = AnimationParticleEventListener._cacheActiveFX.GetVisibleFxNames();
            // The SpawnFX event type is registered only when at least one visible name exists.
            if (visibleFxNames.Any<string>())
            {
                // The label lambda shows an event with stringParameter Dust and floatParameter 0.5
                // as something like 'Dust' : 0.5.
                eventTypes.Add(new AnimationEventTypeInfo("FX/SpawnFX", "Spawns a particle fx.", (AnimationEvent e, AnimationParticleEventListener l) => string.Format("'{0}' : {1}", e.stringParameter, e.floatParameter), null, visibleFxNames, AnimationEventType.General));
            }
        }

        private bool FindActiveEffect(AssetReferenceT<GameObject> particleSystemRef, out GameObject activeEffect)
        {
            bool result;
            // A match in the active list wins, compared by reference equality on the asset
            // reference.
            if (this._activeEffects.TryFind((ValueTuple<GameObject, AssetReferenceT<GameObject>> tf) => tf.Item2 == particleSystemRef, out activeEffect))
            {
                result = true;
            }
            else
            {
                // Without a match, a null reference yields false; otherwise the result and the
                // output come from the reference's editor asset.
                if (particleSystemRef == null)
                {
                    result = false;
                }
                else
                {
                    GameObject editorAsset;
                    result = particleSystemRef.GetEditorAsset(out editorAsset);
                    activeEffect = editorAsset;
                }
            }
            return result;
        }

        public void Load([In] ref string[] fxNames, [In] ref float[] fxTimes)
        {
            if (fxNames == null)
            {
                return;
            }
            if (fxTimes == null)
            {
                return;
            }
            // Pairs beyond the shorter array are dropped, so three names with two times spawn only
            // two effects.
            int fxCount = Mathf.Min(fxNames.Length, fxTimes.Length);
            for (int i = 0; i < fxCount; i++)
            {
                this.SpawnFX(fxNames[i], fxTimes[i]);
            }
        }
    }
}
