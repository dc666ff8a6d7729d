using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// A burrowing creature that alternates between hidden and popped-up states on free plots until
    /// caught or until it reaches its popup limit.
    /// </summary>
    public class Bookworm : ManagedEntity
    {
        private enum EState
        {
            Hidden,
            Popup,
            Captured
        }
        
        private static readonly int ParamHide = Animator.StringToHash("Hide");
        private static readonly int ParamCaptured = Animator.StringToHash("Captured");
        private static readonly string StateHidden = "Hidden";

        /// <summary>
        /// Shared across all bookworms and filled only when empty, so plots fetched once are reused
        /// by later instances even after plots change.
        /// </summary>
        private static List<FloorAreaPlotInstance> _plotCache = new();

        private EState _state;
        private float _timer;
        private Transform _transform;
        private Animator _animator;
        private Vector3 _nextPosition;
        private BookwormAnimationEvents _animationEvents;
        private FloorAreaPlotInstance _currentPlot;
        private int _popupCount;

        public BookwormDefinition Definition { get; private set; }
        
        public GameObject GameObject { get; private set; }
        
        public bool Visible => _state is EState.Popup or EState.Captured;

        private void CreateEntity()
        {
            // The instance is made synchronously from the asset reference itself; if the key is invalid,
            // GameObject stays null and Update reports the bookworm as finished at once.
            var definitionAssetAddress = Definition.PrefabRef;

            if (!Definition.PrefabRef.RuntimeKeyIsValid())
            {
                Debug.LogError($"Bookworm prefab key is invalid at deffering id '{Definition.ID}' asset will be missing");
            }
            else
            {
                var spawnedObject = definitionAssetAddress.InstantiateAsync().WaitForCompletion();
                if (spawnedObject == null)
                {
                    Debug.LogError($"Bookworm prefab '{Definition.name}' on path '{definitionAssetAddress.ToString()}' failed to spawn");
                    return;
                }

                // Renaming only at verbose logging keeps the default instance name otherwise.
                if (Game.Logs.CheckVerbosity(LogCategories.Bookworm, LogLevel.Verbose))
                {
                    spawnedObject.name = definitionAssetAddress + " (Instantiated)";
                }

                GameObject = spawnedObject;
            }

            if (GameObject != null)
            {
                _transform = GameObject.transform;
                GameLayers.SetLayerRecursively(GameObject, GameLayers.LayerType.Interactable);

                // The animator is optional here; Update checks it for null before use once a
                // timer runs out.
                if(GameObject.TryGetComponent(out _animator))
                {
                    _animationEvents = new BookwormAnimationEvents(this, _animator);
                }

                var ec = GameObject.AddComponent<EntityComponent>();
                ec.Entity = this;
                var interactable = GameObject.AddComponent<BookwormInteraction>();
                interactable.Bookworm = this;
            }
        }

        /// <summary>
        /// Destructor method. Call this method to tidy up references that 
        /// could otherwise lead to memory leaks right before discarding an 
        /// instance of this class.
        /// </summary>
        public override void Destroy()
        {
            _animationEvents?.Destroy();
            _animationEvents = null;
            _animator = null;
            _transform = null;

            Object.Destroy(GameObject);
            GameObject = null;
        }

        /// <summary>
        /// Updates the entity: handles timing, state changes, etc.
        /// </summary>
        /// <param name="deltaTime">Time since last update.</param>
        /// <returns>True if the bookworm has finished evading and can be removed.</returns>
        public bool Update(float deltaTime)
        {
            // A bookworm whose prefab failed to spawn is reported finished so the owner removes
            // it.
            if (GameObject == null) return true;
            // A captured bookworm stays until removed elsewhere; its timer no longer runs.
            if (_state == EState.Captured) return false;

            _timer -= deltaTime;
            if (_timer > 0) return false;

            // Popup expiring sends it underground with a fresh hide time; the next expiry then
            // counts a popup.
            if (_state != EState.Hidden)
            {
                _state = EState.Hidden;
                if (_animator != null)
                {
                    _animator.SetTrigger(ParamHide);
                }
                _timer = Definition.GetTimeToHide();

                return false;
            }

            // Counting happens on each hidden expiry, so with MaxPopupCount 4 the fourth expiry
            // ends it rather than surfacing again.
            if (++_popupCount >= Definition.MaxPopupCount)
            {
                if (_animator != null)
                {
                    _animator.SetBool(ParamCaptured, false);
                }
                return true;
            }

            ChoosePosition();
            return false;
        }

        /// <summary>
        /// Tries to find a position for the bookworm to move to.
        /// </summary>
        /// <param name="force">If true, it will force a new position even if the bookworm is not evading or hidden.</param>
        private void ChoosePosition(bool force = false)
        {
            if (_state != EState.Popup)
            {
                _timer = Definition.GetTimeToPopup();
                _state = EState.Popup;
            }
            
            // Default destination is straight down, keeping it out of sight when no plot is
            // chosen.
            _nextPosition = Vector3.down * Definition.UndergroundMoveDistance;
            // The moving roll is skipped on the first placement because _popupCount is still zero.
            if ((force || (Definition.HasChanceOfMoving() && _popupCount > 0)) && ServiceLocator.TryGet<IPlotManager>(out var plotManager))
            {
                if (_plotCache.Count == 0)
                {
                    plotManager.GetPlotsEx(_plotCache);
                }

                if (_plotCache.Count > 0)
                {
                    int index = -1;

                    if (Definition.HasChanceOfMoving() && _currentPlot != null)
                    {
                        // Find the nearest plot to the current one
                        float closestDist = float.MaxValue;
                        float farthestDist = float.MinValue;
                        for (int i = 0; i < _plotCache.Count; ++i)
                        {
                            // _currentPlot is read here, so this path needs an earlier placement
                            // on a plot.
                            var distance = Vector3.Distance(_plotCache[i].Position, _currentPlot.Position);

                            if(distance > farthestDist) farthestDist = distance;

                            // Occupied plots still count toward the farthest distance but cannot
                            // be picked as nearest.
                            if (_plotCache[i].IsFree && distance < closestDist)
                            {
                                closestDist = distance;
                                index = i;
                            }
                        }

                        // With no free plot, the first plot at the farthest distance is taken even
                        // though it is not free.
                        if(index == -1)
                        {
                            // The bookworm is probably trapped on isolated land
                            // So expect the farthest other land and move there.
                            for (int i = 0; i < _plotCache.Count; ++i)
                            {
                                var distance = Vector3.Distance(_plotCache[i].Position, _currentPlot.Position);
                                if(distance >= farthestDist)
                                {
                                    index = i; 
                                    break;
                                }
                            }
                        }                        
                    }
                    else
                    {
                        // This branch picks any cached plot, free or not.
                        index = Random.Range(0, _plotCache.Count);
                    }
                    
                    if (index > -1)
                    {
                        _nextPosition = _plotCache[index].Position;
                        _currentPlot = _plotCache[index];
                    }
                }
            }
            
            var trans = GameObject.transform;
            trans.position = _nextPosition;
            trans.eulerAngles = Vector3.up * Random.Range(0f, 360f);
        }
    
        /// <summary>
        /// Captures the bookworm, dispatching reward if allowed.
        /// </summary>
        /// <returns>True if the bookworm was captured successfully, false otherwise.</returns>
        public bool Capture()
        {
            if (_state == EState.Captured) return false;

            // Capture always succeeds once; failing prerequisites only withholds rewards and the
            // campus event.
            if (Prerequisite.DoesMeetRequirements(Definition.Prerequisites))
            {
                RewardUtils.GiveAllRewards(Definition.Rewards, Entity);

                if (Game.Logs.CheckVerbosity(LogCategories.Bookworm, LogLevel.Verbose))
                {
                    Game.Logs.LogMessage(LogCategories.Bookworm, LogLevel.Verbose, this, $"Bookworm ({Definition.LocalisedName}) was captured");
                }

                if (Definition.ContributeToAchievemnets)
                {
                    Game.Logs.LogMessage(LogCategories.CampusEvents, LogLevel.Verbose, this, "Bookworm captured");
                    GameEvents.Instance.TriggerEvent(new CharacterEvents.Bookworm.Captured());
                }
            }

            _state = EState.Captured;

            if (_animator != null)
            {
                _animator.SetBool(ParamCaptured, true);
            }
            return true;
        }
        
        /// <summary>
        /// Moves the bookworm to another plot when it's in the way of construction.
        /// </summary>
        public void MoveOutOfRoom(RoomInstance room)
        {
            ChoosePosition(true);
        }
    }
}
