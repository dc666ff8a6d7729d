/*
 * Reference-counts Addressables loads of animation clips, keyed by GUID. The first request starts
 * a load, and later requests share that handle. Each dereference lowers the count, and at zero the
 * GUID is queued with a timestamp. OnUpdate culls every ten seconds and releases queued clips that
 * have been idle for at least sixty seconds. Requesting a queued clip again takes it off the
 * queue.
 */
using System.Collections.Generic;
using Unity.Assertions;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Manages loading of animation clips, keeping a reference count per clip and releasing clips some time after they are no longer referenced.
    /// </summary>
    public class AnimationClipCache : IGameSystemUpdate
    {
        /// <summary>
        /// For example, a clip that reaches zero at 100s is eligible from 160s. Because checks run
        /// only every 10 seconds, it may be released up to 10 seconds later.
        /// </summary>
        const int TIME_TO_UNLOAD_IN_SECONDS = 60;
        const int TIME_BETWEEN_UNLOAD_CHECKS_IN_SECONDS = 10;

        private Dictionary<string, CachedClip> _cachedClips = new Dictionary<string, CachedClip>();

        private List<string> _unloadPendingGUIDS = new List<string>();
        /// <summary>
        /// Culled GUIDs are gathered here because removing them from _unloadPendingGUIDS while
        /// iterating it would throw.
        /// </summary>
        private List<string> _culledGUIDSThisFrame = new List<string>();

        /// <summary>
        /// Holds the realtime of the last cull, so the first cull comes once 10 seconds have passed
        /// since startup.
        /// </summary>
        private float _timeSinceCull = 0;

        public AsyncOperationHandle<AnimationClip> GetCachedAnimationClipAsync(string guid)
        {
            var assetReference = new UnityEngine.AddressableAssets.AssetReference(guid);
            if (_cachedClips.TryGetValue(guid, out var cache))
            {
                // A count of zero means the GUID is in the pending list. Removing it there keeps
                // the revived clip from being released.
                if (cache.Count == 0)
                    _unloadPendingGUIDS.Remove(guid);

                cache.Count++;

                // Every caller shares this handle, and each call must be matched by one
                // DereferenceCachedAnimationClip.
                return cache.OperationHandle;
            }

            var assetRef = assetReference.LoadAssetAsync<AnimationClip>();
            cache = new CachedClip() { OperationHandle = assetRef, Count = 1 };

            _cachedClips.Add(guid, cache);

            return cache.OperationHandle;
        }

        public void DereferenceCachedAnimationClip(string guid)
        {
            // Unknown GUIDs are ignored.
            if (_cachedClips.TryGetValue(guid, out var cache))
            {
                cache.Count--;

                if (cache.Count == 0)
                {
                    // The time is truncated to whole seconds, e.g. 100.7 becomes 100, so the
                    // sixty-second wait can end up to one second early.
                    cache.LastUnloadedTime = (int)Time.realtimeSinceStartup;
                    _unloadPendingGUIDS.Add(guid);
                }
            }
        }

        private void CullClips()
        {
            _culledGUIDSThisFrame.Clear();

            if (_unloadPendingGUIDS == null || _unloadPendingGUIDS.Count == 0)
                return;

            foreach (var guid in _unloadPendingGUIDS)
            {
                var found = _cachedClips.TryGetValue(guid, out var clip);
                Assert.IsTrue(found);
                if (Time.realtimeSinceStartup - clip.LastUnloadedTime >= TIME_TO_UNLOAD_IN_SECONDS)
                {
                    _cachedClips.Remove(guid);
                    clip.Destroy();
                    _culledGUIDSThisFrame.Add(guid);
                }
            }

            foreach (var guid in _culledGUIDSThisFrame)
            {
                _unloadPendingGUIDS.Remove(guid);
            }
        }

        public void Destroy()
        {
            foreach (var clip in _cachedClips)
            {
                clip.Value.Destroy();
            }

            _cachedClips.Clear();
            _cachedClips = null;

            _unloadPendingGUIDS.Clear();
            _unloadPendingGUIDS = null;
        }

        public void OnUpdate()
        {
            if (Time.realtimeSinceStartup - _timeSinceCull >= TIME_BETWEEN_UNLOAD_CHECKS_IN_SECONDS)
            {
                CullClips();
                _timeSinceCull = Time.realtimeSinceStartup;
            }
        }

        private class CachedClip
        {
            public int Count;
            public AsyncOperationHandle<AnimationClip> OperationHandle = default;
            public int LastUnloadedTime;

            public void Destroy()
            {
                // Release is skipped for a default or no longer valid handle.
                if (OperationHandle.IsValid() == false)
                    return;

                global::UnityEngine.AddressableAssets.Addressables.Release(OperationHandle);
            }
        }
    }
}
