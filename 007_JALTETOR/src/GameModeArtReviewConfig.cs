/*
 * Loads the item database and the top-down camera config for an art review mode, and exposes them
 * as properties. Load fetches both assets through Addressables as one union load and sorts the
 * results by type. Unload releases that load. Load has to finish before GameItemDatabase,
 * CameraConfig or ItemLists are read. Create builds a GameModeArtReview around this config, and
 * Dependencies lists the two asset references and the scene.
 */
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace JALTETOR
{
    public class GameModeArtReviewConfig : GameModeConfig
    {
        public SceneField Scene;
        public TopDownCameraLogicConfig CameraConfig { get; private set; }
        /// <summary>
        /// Builds a new list of the database's item lists on every read, so callers can't add to a
        /// list this config keeps.
        /// </summary>
        public List<GameItemList> ItemLists => new List<GameItemList>(GameItemDatabase.Lists);
        public float ItemSpacingInMeters;
        public GameItemDatabase GameItemDatabase { get; private set; }

        /// <summary>
        /// The items, track lists and pickupable nodes to review (any may be left empty).
        /// </summary>
        public GameItemList GameItemList;
        public List<TrackListList> TrackListList;
        public PickupableNodeList PickupableNodeList;

        [SerializeField] private AssetReferenceT<GameItemDatabase> _gameItemDatabase;
        [SerializeField] private AssetReferenceT<TopDownCameraLogicConfig> _cameraConfig;

        /// <summary>
        /// Stored by Load so that Unload can release the same load.
        /// </summary>
        private AsyncOperationHandle<IList<Object>> _operationHandle;

        /// <summary>
        /// A lazy iterator that yields the database and camera references, each wrapped as a
        /// dependency owned by this config, followed by the scene field.
        /// </summary>
        private IEnumerable Dependencies
        {
            get
            {
                yield return new AssetSystem.Dependency(this, _gameItemDatabase);
                yield return new AssetSystem.Dependency(this, _cameraConfig);
                yield return Scene;
            }
        }

        public override GameMode Create(BELLENO.Core.OnlinePlayerID onlinePlayerID)
        {
            return new GameModeArtReview(this, onlinePlayerID);
        }

        public IEnumerator Load()
        {
            // Load GameItemDatabase and Camera Config
            _operationHandle = Addressables.LoadAssetsAsync<Object>(new List<object> { _gameItemDatabase, _cameraConfig }, null, Addressables.MergeMode.Union);
            // Both references go into one load, so a single handle covers both assets.
            yield return _operationHandle;
            // On failure both properties stay null, and only the database error is logged.
            if (!_operationHandle.IsSuccessful())
            {
                Debug.LogError("GameItemDatabase cannot be loaded");
                yield break;
            }

            // Results are matched by their runtime type, so the order in which the load returns
            // them doesn't matter.
            foreach (Object loadedAsset in _operationHandle.Result)
            {
                if (loadedAsset is GameItemDatabase gameItemDatabase)
                {
                    GameItemDatabase = gameItemDatabase;
                }
                else if (loadedAsset is TopDownCameraLogicConfig cameraConfig)
                {
                    CameraConfig = cameraConfig;
                }
            }

            // Only the camera config is checked after the loop; if no database came back, that
            // property stays null without a log.
            if (CameraConfig == null)
            {
                Debug.LogError("Camera config cannot be loaded");
            }
        }

        public override void Unload()
        {
            // Releases the handle set by Load, which covers both assets.
            Addressables.Release(_operationHandle);
        }
    }
}
