using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    public partial class AnimationParticleEventListener
    {
        /// <summary>
        /// Spawns every effect of the named entry that the player's language lets through, each at
        /// its socket, and records the name and time in the active cache.
        /// </summary>
        public void SpawnFX(string fxName, float time)
        {
            if (_FXData == null)
                return;
            _activeEffects ??= new List<(GameObject, UnityEngine.AddressableAssets.AssetReferenceT<GameObject>)>();
            foreach (FXData data in _FXData)
            {
                if (data.Name != fxName || data.FXList == null)
                    continue;
                foreach (FXData.FX fx in data.FXList)
                {
                    if (fx.ParticleSystemRef == null || !fx.IsFiltered(Application.systemLanguage))
                        continue;
                    GameObject effect = fx.ParticleSystemRef.InstantiateAsync(fx.Socket != null ? fx.Socket : transform).WaitForCompletion();
                    if (effect == null)
                        continue;
                    _activeEffects.Add((effect, fx.ParticleSystemRef));
                    if (fx.HasDuration)
                        Destroy(effect, fx.DurationValue);
                }
                _cacheActiveFX.Add((fxName, time));
            }
        }
    }
}
