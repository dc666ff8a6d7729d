/*
 * Runs an art-review game mode that builds its content list from its config and instantiates each
 * listed item's prefab for inspection. Load calls GatherItems to merge the generic item list, all
 * track lists and the pickupable node list into one de-duplicated set. It then loads each item's
 * prefab in turn, instantiates it and enables its Model component if it has one. Every per-frame,
 * render and pause override is empty, and online features and leaderboards are reported as
 * disabled.
 */
using System.Collections;
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using BELLENO.Core;

namespace JALTETOR
{
    public class GameModeArtReview : GameMode
    {
        public GameModeArtReviewConfig Config { get; }
        
        private readonly World _world;
        private TopDownCameraLogic _cameraLogic;

        private readonly List<AsyncOperationHandle<GameObject>> _items;

        public GameModeArtReview(GameModeArtReviewConfig config, BELLENO.Core.OnlinePlayerID onlinePlayerID)
        {
            Config = config;
            _items = new List<AsyncOperationHandle<GameObject>>();
        }

        public override IEnumerator OnCreated() => null;

        /// <summary>
        /// Coroutine that loads items one at a time, waiting a frame after gathering and another
        /// after each instantiation so the work is spread across frames.
        /// </summary>
        public override IEnumerator Load()
        {
            HashSet<GameItemDefinition> items = GatherItems();

            yield return null;

            foreach (GameItemDefinition item in items)
            {
                // Each prefab load is awaited before the next one starts, so loads never overlap.
                AsyncOperationHandle<GameObject> handle = item.PrefabReference.LoadAssetAsync();

                while (handle.IsDone == false)
                    yield return null;
                
                var gameObject = GameObject.Instantiate(handle.Result);
                var model = gameObject.GetComponent<Model>();
                
                // Prefabs without a Model component are still instantiated, just with no component
                // to enable.
                if (model != null)
                    model.enabled = true;

                yield return null;
            }
        }

        /// <summary>
        /// Any source list that is null is skipped. Because the result is a set, an item named in
        /// several sources appears once, so it is instantiated only once.
        /// </summary>
        private HashSet<GameItemDefinition> GatherItems()
        {
            HashSet<GameItemDefinition> items = new HashSet<GameItemDefinition>();
            
            if (Config.GameItemList != null)
            {
                foreach (var definition in Config.GameItemList.Items)
                    items.Add(definition);
            }
            
            if (Config.TrackListList != null)
            {
                // Collects tracks first so that a track listed in two track lists counts once, for
                // example three lists naming tracks A, B and A again yield two entries.
                HashSet<TrackDefinition> trackDefinitions = new HashSet<TrackDefinition>();
                
                foreach (TrackListList list in Config.TrackListList)
                {
                    foreach (TrackDefinition definition in list.TrackDefinitions)
                        trackDefinitions.Add(definition);
                }
            
                foreach (TrackDefinition definition in trackDefinitions)
                    items.Add(definition);
            }
            
            if (Config.PickupableNodeList != null)
            {
                foreach (PickupableNodeDefinition definition in Config.PickupableNodeList.PickupableNodeDefinitions)
                    items.Add(definition);
            }

            return items;
        }

        public override void OnUpdate()
        {
        }

        private void ShowItemListWindow(DebugWindowManager.DebugWindow window)
        {
        }

        private void SpawnItems(GameItemList itemList)
        {
        }

        public override void OnLateUpdate()
        {
        }

        public override void OnFixedUpdate()
        {
        }

        public override void OnDestroy()
        {
        }

        private void ClearAndDestroyImmediate()
        {
        }

        public override void OnRender()
        {
        }

        public override void SetSuperPaused(bool paused)
        {
        }

        /// <summary>
        /// This mode takes no part in online play or leaderboards.
        /// </summary>
        public override bool IsOnlineEnabled => false;
        public override bool IsLeaderboardsEnabled => false;
    }
}
