/*
 * Builds a game character in two stages and connects it to the rest of the game.
 * CreateObject(definition) sets sex and name, scales the shared room-preference table and builds a
 * template root with a CharacterComponent and model node. CreateEntity then clones that template
 * into the scene and sets up interaction, navigation and activities on the clone. Register and
 * Deregister add the character to the entity system, and Destroy tags its entity and clears its
 * status icons. All characters share static state: the carried-item map, the world behaviour flags
 * and one parameter object reused by every room-preference lookup.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using static JALTETOR.CharacterComponent.CharacterStateController;
using Unity.Mathematics;
using Unity.Entities;
using Object = System.Object;
using UnityEngine.AddressableAssets.ResourceLocators;
using System.Collections;
using System.Linq;
using UnityEngine.EventSystems;
using HeadFlags = JALTETOR.CharacterComponent.CharacterStateController.StateHead.HeadFlags;
using MovementFlags = JALTETOR.CharacterComponent.CharacterStateController.StateBody.MovementFlags;
using BodyFlags = JALTETOR.CharacterComponent.CharacterStateController.StateBody.BodyFlags;

namespace JALTETOR
{
    public abstract partial class CharacterInstance: Actor, IActivityOwner, ISortableItem, IStatusIconEmitter
    {
        /// <summary>
        /// One stack per character, created with the instance and never reassigned.
        /// </summary>
        public readonly CharacterBehaviourStack CurrentBehaviourStack = new CharacterBehaviourStack();

        /// <summary>
        /// For each definition entry, scales the table row for this sex and room type. If no such
        /// row exists, it copies the neutral (CharacterNone) row first and then scales the copy.
        /// Rows are keyed by sex and room type only, so all characters of one sex scale the same
        /// row. With a neutral value of 1.0 and an entry of 1.5, the copy becomes 1.5, and a second
        /// character of that sex makes it 2.25.
        /// </summary>
        void CreateRoomPreferences(RoomPreference[] roomPreferences)
        {
            // The parameter object is static and shared. The lookup lambdas below read its
            // RoomType, so it must be set before each GetIndex call.
            roomPreferenceParam ??= new RoomPreferenceParam();
            foreach (var roomPreference in roomPreferences) {
                roomPreferenceParam.RoomType = (int) roomPreference.RoomType;
                var index = Dependencies.Dependencies.EdbRoomPreference.GetIndex(e => e.Sex == Sex && e.RoomType == roomPreferenceParam.RoomType);
                // A row exists neither for this sex nor as a neutral row, so the room type is
                // skipped and nothing is added.
                if(index == -1) {
                    index = Dependencies.Dependencies.EdbRoomPreference.GetIndex(e => e.Sex == ESex.CharacterNone && e.RoomType == roomPreferenceParam.RoomType);
                    if (index < 0) continue;
                    var rowRef = Dependencies.Dependencies.EdbRoomPreference.GetRowRef(index);
                    // CopyRow returns the index of the new row, and that index receives the
                    // multiplier below. The Sex write also goes to that new row, so the neutral
                    // original stays untouched.
                    index = Dependencies.Dependencies.EdbRoomPreference.CopyRow(rowRef);
                    Dependencies.Dependencies.EdbRoomPreference.GetRow(index).Sex = Sex;
                }
                // Taken by ref so the multiply writes into the table row itself, not into a local
                // copy.
                ref var edbPreference      = ref Dependencies.Dependencies.EdbRoomPreference.GetRow(index);
                edbPreference.Preference *= roomPreference.Preference;
            }
        }

        protected static CFECanEnterRoom _roomCache;
        static BELLENO.Core.Entities.ManagedEntity _focusedRoom;

        protected CharacterInstance() : base()
        {

        }

        public ESex Sex;
        public CharacterName CharacterName;
        public CharacterAppearance Appearance;

        public Transform Transform { get; private set; }
        public GameObject GameObject { get; private set; }

        /// <summary>
        /// The component of type T on the character's game object, or null.
        /// </summary>
        public T GetComponent<T>() where T : Component => GameObject != null ? GameObject.GetComponent<T>() : null;
        public GameObject Model { get; private set; }
        public CharacterComponent CharacterComponent { get; private set; }
        public NavMeshAgentWrapper NavAgent { get; private set; }
        public ActivityContainer Activities { get; private set; }
        public FloorAreaInstance FloorArea => CharacterComponent.CurrentFloorArea;
        public TagInteractionTable InteractionTable => CharacterComponent.InteractionTable;
        public Vector3 Position => Transform.position;
        public Quaternion Rotation => Transform.rotation;
        public float RotationY => Transform.rotation.eulerAngles.y;
        public RoomInstance RoomIn;
        public CharacterTraits Traits;

        public readonly CharacterModifiers Modifiers;
        public readonly CharacterAttachments Attachments;
        public readonly CharacterAttributeStatusEffects AttributeStatusEffects;

        public abstract CharacterDefinition CharacterDefinition { get; }
        public float NavSpeedMultiplier;
        public bool EnableStateIcons = false;
        public bool IsInInventory;
        public InteractionController InteractionController { get; set; }
        public bool Departed { get; set; } = false;
        public float TimeCreated { get; private set; }

        public string DisplayName => GetNameText();
        public RoomInstance QueuingAtRoom { get; set; }
        public virtual string EmoteID => null;

        public virtual bool ShouldShowGoingToRoomStatusIcon => RoomIn is { IsRoomPart: true };
        public int GetStatusIconSortKey() => GetHashCode();
        public Unity.Entities.Entity GetStatusIconEntity() => Entity;
        public bool IsProxy { get; }
        public bool IsReady { get; private set; }

        /// <summary>
        /// Sex must be set before CreateRoomPreferences, because both lookups there match rows on
        /// this character's Sex. An empty definition name gives the root object the name
        /// "Character".
        /// </summary>
        protected void CreateObject(CharacterDefinition definition)
        {
            Sex = definition.Gender;
            CharacterName = definition.Name;
            CreateRoomPreferences(definition.RoomPreferences);
            var edbChar = Dependencies.CharacterSelect.EnumToEDB(Sex, CharacterName);
            Appearance = new CharacterAppearance(Dependencies.CharacterSelect.GetEdbCharacterFromApprearanceRef(edbChar), Dependencies.CharacterSelect.GetRangeOfActivity(CharacterName));
            var root = new GameObject(string.IsNullOrEmpty(definition.Name)?"Character":definition.Name, typeof(CharacterComponent));
            CharacterComponent = root.GetComponent<CharacterComponent>();
            CharacterComponent.parentCharacter = this;
            // The model node is added only if the component does not already have one. It is
            // parented without keeping world position, so it sits at the root's origin.
            if (CharacterComponent.ModelNode == null) {
                CharacterComponent.ModelNode = new GameObject("Model Node");
                CharacterComponent.ModelNode.transform.SetParent(root.transform, false);
            }
        }

        /// <summary>
        /// Clears the state controller back to None, so a reused instance does not start in the
        /// state it last had.
        /// </summary>
        public void OnReturnInstance()
        {
            CharacterComponent.State = CharacterComponent.CharacterStateController.EStateController.None;
        }

        public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") {}

        public abstract void CreateObject();

        /// <summary>
        /// Proxies, and worlds whose flags lack CreateComponents, get no state controller or audio
        /// component. The interaction controller, interaction table and camera owner are all set
        /// before Initialise, which runs on the component with them in place.
        /// </summary>
        public virtual void CreateEntity(Vector3 position, Quaternion rotation)
        {
            // Must run after CreateObject, because CharacterComponent comes from the template root
            // built there. From here on, the Transform, GameObject, CharacterComponent and Model
            // properties refer to the instantiated copy.
            GameObject = GameObject.Instantiate(CharacterComponent.gameObject, position, rotation);
            CharacterComponent = GameObject.GetComponent<CharacterComponent>();
            GameObject.name = ToString();
            TimeCreated = Time.time;
            Transform = GameObject.transform;
            Model = CharacterComponent.ModelNode;

            // Reads the static WorldBehaviourFlags at the moment of creation, so a change to the
            // flags only affects characters created afterwards.
            if (!IsProxy && HasWorldInvocationFlag(BehaviourFlags.CreateComponents)) {
                GameObject.AddComponent<CharacterComponent.CharacterStateController>();
                GameObject.AddComponent<CharacterAudio>();
            }

            InteractionController = new InteractionController(this);
            CharacterComponent.InteractionController = InteractionController;
            CharacterComponent.InteractionTable = GameObject.GetComponent<TagInteractionTable>();
            CharacterComponent.CamOwner = this;

            CharacterComponent.Initialise();

            // NavAgent and Activities exist only after this point. Warp, the teleport methods and
            // SetEnabled all use them and need CreateEntity to have run.
            NavAgent = new NavMeshAgentWrapper(this, true);
            Activities = new ActivityContainer(this);
        }

        public bool IsVisible()
        {
            return CharacterComponent.IsVisible;
        }

        /// <summary>
        /// Toggles every Renderer under the root transform, inactive ones included, not just the
        /// model node. Nothing happens if no model has been assigned yet.
        /// </summary>
        public void SetModelVisible(bool visible)
        {
            if (Model == null) return;
            SetModel(Transform, visible);
        }

        /// <summary>
        /// Only sets the flag that IsVisible and IsStatusIconEmitterVisible read. Renderers are not
        /// touched; use SetModelVisible for those.
        /// </summary>
        public void SetVisible(bool visible)
        {
            CharacterComponent.IsVisible = visible;
        }

        public void Warp(Vector3 position)
        {
            // Both the nav agent and the character's transform are moved, so navigation and the
            // visible position stay in step.
            NavAgent.Warp(position);
            Transform.position = position;
        }

        /// <summary> Default implementation for registering a character </summary>
        public virtual void Register()
        {
            // The entity is named with DisplayName, which comes from the overridable GetNameText.
            // The manager registration is what makes the character show up in GetInstances, which
            // ClearLastStatusInfos relies on.
            Entity = World.EntityManager.CreateEntity(typeof(CharacterInstance));
            World.EntityManager.SetName(Entity, DisplayName);
            BELLENO.Core.Entities.EntityManager.Register(this);
        }

        /// <summary> Default implementation for deregistering a character </summary>
        public virtual void Deregister()
        {
            BELLENO.Core.Entities.EntityManager.Deregister(this);
        }

        /// <summary> Default implementation for destroying the character </summary>
        public override void Destroy()
        {
            // Entity is checked both against Null and for existence, so an entity that was never
            // created or is already gone gets no tag component.
            base.Destroy();
            if (Entity != Entity.Null && World.EntityManager.Exists(Entity))
                World.EntityManager.AddComponent<TagDestroyedEventsSenderEntity>(Entity);
            HideAllStatusIcons();
        }

        /// <summary>
        /// End current action, if any
        /// </summary>
        public virtual void EndCurrentAction()
        {

        }

        /// <summary>
        /// Needs a GraphController on the cloned object. It calls the controller directly and does
        /// not check for its absence.
        /// </summary>
        public void SetGraph(GraphDefinition graphDefinition)
        {
            GameObject.GetComponent<GraphController>().SetGraph(this, graphDefinition);
        }
        /// <summary>
        /// When the graph ends, the current action ends too, through the overridable
        /// EndCurrentAction.
        /// </summary>
        public override void OnGraphEnded() => EndCurrentAction();

        /// <summary>
        /// Picks where to warp in one of three ways. When queuing, it uses the queue's room. With a
        /// valid reservation, it uses the position of the reserved interactable and releases the
        /// reservation. Otherwise it uses the room the character is in. The current position stays
        /// as the target unless a reservation supplies one.
        /// </summary>
        public void TeleportOutOfItems()
        {
            EWarpDestination tpType = EWarpDestination.Near;
            Vector3 tpPos = Transform.position;
            RoomInstance tpRoom = null;

            //ambiguously queue-oriented pos get
            if (QueuingAtRoom != null)
            {
                tpRoom = QueuingAtRoom;
                tpType = EWarpDestination.Queue;
            } else if(InteractionController.HasValidReservation)
            {
                // The position is read before Release, so it comes from the reservation being
                // given up.
                tpPos = InteractionController.reservation.AssignedInteractable.GetPosition();
                InteractionController.Release();
            } else if(QueuingAtRoom==null && InteractionController.HasValidReservation == false)
            {
                //exit room? -- assume must be exiting this one
                tpRoom = RoomIn;
                tpType = EWarpDestination.Exit;
            }

            ActionWarpNearPosition action = new ActionWarpNearPosition(tpRoom,tpPos, 3.0f, true);
            // The warp action stops once the character arrives and is not kept on the activity
            // container.
            action.StopActionOnArrival = true;
            Activities.SetCurrentAction(action);
        }

        /// <summary>
        /// With no room, or a room already unloaded, the warp action is set at once with the given
        /// position. While the room is still loaded, a background thread polls every 1.0 until it
        /// is unloaded, then hands the warp to the LOGIC queue.
        /// </summary>
        public void TeleportOutOfRoom(RoomInstance room, Vector3 position)
        {
            if (room == null)
            {
                ActionWarpNearPosition action = new ActionWarpNearPosition(room, position, 3.0f, true);
                action.StopActionOnArrival = true;
                Activities.SetCurrentAction(action);

            } else if (room.RoomLoaded != RoomInstance.RoomLoadedState.Unloaded)
            {
                // Sit and wait, once the room is unloaded we can then 
                Thread rtThread = null;
                rtThread = new Thread(
                    () =>
                    {
                        while (room.RoomLoaded != RoomInstance.RoomLoadedState.Unloaded)
                            rtThread.Sleep(1.0f);
                        // The action is set on the LOGIC queue rather than on the polling thread.
                        // The character and position travel in the object array as items 0 and 1
                        // and are cast back inside the block.
                        Program.CallBlockOnThread(JobQueueId.LOGIC, "TeleportOutOfRoom", new Trace(),
                                (param, entities) =>
                                {
                                    var instance = (CharacterInstance)param[0];
                                    var position = (Vector3)param[1];
                                    var action = new ActionWarpNearPosition(null, position, 3.0f, true);
                                    action.StopActionOnArrival = true;
                                    instance.Activities.SetCurrentAction(action);
                                    return 0;
                                }, new object[] { this, position });
                        rtThread.EndThread();
                    }
                );
                rtThread.Start();
            }
            else
            {
                ActionWarpNearPosition action = new ActionWarpNearPosition(null, position, 3.0f, true);
                action.StopActionOnArrival = true;
                Activities.SetCurrentAction(action);
            }
        }

        /// <summary>
        /// Only the gameplay, main menu and character selection configs set a layer. Any other
        /// config leaves the current additional layer as it is.
        /// </summary>
        public void ResetRendererLayer(LightingEnvironmentConfig config)
        {
            if (config == RoomsManager.BellenoGameplay)
                CharacterComponent.SetAdditionalLayer((int) MLA.ERendererLayer.RoomStartingPointsCharacters);
            else if (config == RoomsManager.MainMenu)
                CharacterComponent.SetAdditionalLayer((int) MLA.ERendererLayer.MainMenuCharacters);
            else if (config == RoomsManager.CharacterSelection)
                CharacterComponent.SetAdditionalLayer((int) MLA.ERendererLayer.CharacterSelectionCharacters);
        }

        /// <summary>
        /// Follows the same lookup, copy and multiply steps as CreateRoomPreferences, but for one
        /// room type given by its ID. The predicate reads the room type through the parameter
        /// object bound to it, not through a captured field. Calling it twice with 2.0 multiplies
        /// the row by 4.0 in total.
        /// </summary>
        public void ModifyRoomPreference(RoomType roomType, float preference)
        {
            roomPreferenceParam.RoomType = roomType.ID;
            var index = Dependencies.Dependencies.EdbRoomPreference.GetIndex(
                new Func<RoomPreferenceParam, EDBRoomPreference, bool>((param, e) => e.Sex == Sex && e.RoomType == param.RoomType).Bind(roomPreferenceParam)
            );
            if (index == -1) {
                index = Dependencies.Dependencies.EdbRoomPreference.GetIndex(
                    new Func<RoomPreferenceParam, EDBRoomPreference, bool>((param, e) => e.Sex == ESex.CharacterNone && e.RoomType == param.RoomType).Bind(roomPreferenceParam)
                );
                // With no sex row and no neutral row, the call returns and changes nothing.
                if (index < 0) return;
                var rowRef = Dependencies.Dependencies.EdbRoomPreference.GetRowRef(index);
                index = Dependencies.Dependencies.EdbRoomPreference.CopyRow(rowRef);
                Dependencies.Dependencies.EdbRoomPreference.GetRow(index).Sex = Sex;
            }
            ref var edbPreference      = ref Dependencies.Dependencies.EdbRoomPreference.GetRow(index);
            edbPreference.Preference *= preference;
        }
        
        /// <summary>
        /// Places the icon 2 units above the character's feet, so a character at (3, 0, 5) gets its
        /// icon at (3, 2, 5).
        /// </summary>
        public float3 GetStatusIconPosition()
        {
            float3 res = (float3)(Position + Vector3.up * 2);
            return res;
        }

        public bool IsStatusIconEmitterVisible()
        {
            return IsVisible();
        }

        public string GetStatusIconName()
        {
            return DisplayName;
        }

        /// <summary>
        /// Returns -1 when the character is not queuing at any room. Otherwise it returns whatever
        /// position that room reports for this character.
        /// </summary>
        public int GetQueuePosition()
        {
            if (QueuingAtRoom != null)
            {
                return QueuingAtRoom.GetPositionInQueue(this);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Disable or enable all behaviour of a character (to e.g. freeze them but without moving them out of a room)
        /// </summary>
        /// <param name="enable"></param>
        public void SetEnabled(bool enable)
        {
            // Disables navigation and the component's updates as well as the queue actions. The
            // character keeps its position and room.
            NavAgent.Enabled = enable;
            CharacterComponent.enabled = enable;
            SetActionsEnabled(enable);
        }

        /// <summary> Kills any and all queue-triggered actions </summary>
        public void SetActionsEnabled(bool enable)
        {
            // Only the disable path does anything. Passing true neither turns IgnoreQueue back off
            // nor restores the destroyed actions.
            if(!enable)
            {
                InteractionController.IgnoreQueue = true;
                Activities.Destroy<ActionGoToRoom>();
                Activities.Destroy<ActionCheckInQueue>();
                Activities.Destroy<ActionWaitForTeleport>();
            }
        }

        /// <summary> Returns a sampled position from the nav mesh near the current position </summary>
        public Vector3 GetNavigablePosition()
        {
            // Starts as default and is overwritten from f3pos after the job completes. The float3
            // converts back to a Vector3 on assignment.
            Vector3 position = default;
            float3 f3pos = Position.ToFloat3();
            
            
            // Blocks the caller until the coordinator job finishes. f3pos starts at the character's
            // position, the one the job samples near, and is read as the result after Complete.
            HybridDatabaseManager.CallBlockOnThread(out var jobHandle, JobQueueId.COORDINATOR, "CharacterInstance.GetNavigablePosition", new Trace(0, Culture.DebugString(false), Position.ToFloat3()),
                (queryParam) => {
                    var c = World.GetExistingSystemManaged<EntitiesReferences>();
                    CoordinatorMainThreadSafe.ScheduleParallelHJ(default, new RF(f3pos) { EntityQueries = c }, ERunInOrder.NoDependency);
                }
            );
            jobHandle.Complete();
            position = f3pos;
            return position;
        }

        /// <summary>
        /// Virtual so subclasses can clear more. It is called for one character from
        /// HideAllStatusIcons and for each registered character from ClearLastStatusInfos.
        /// </summary>
        protected virtual void ClearStatusInfo()
        {
            LastStatusIcon = null;
            LastStatusText = null;
            LastRandomChanceBuffTime = -1f;
        }

        /// <summary>
        /// Covers only characters registered with the entity manager. Instances that were never
        /// registered, or were deregistered, keep their last status info.
        /// </summary>
        public static void ClearLastStatusInfos()
        {
            foreach(var instance in BELLENO.Core.Entities.EntityManager.GetInstances<CharacterInstance>())
            {
                instance.ClearStatusInfo();
            }
        }

        public string LastStatusText;
        public AssetReferenceAtlasedSprite LastStatusIcon;
        public float LastRandomChanceBuffTime;

        /// <summary> The world characters live in: the current default world </summary>
        static Unity.Entities.World World => BELLENO.Core.Entities.EntityManager.World;

        /// <summary> What a world lets its characters do </summary>
        [Flags]
        public enum BehaviourFlags
        {
            /// <summary>
            /// Bit flags, so several can be combined with | and tested with HasWorldInvocationFlag.
            /// </summary>
            None = 0,
            CreateComponents = 1 << 0,
        }

        /// <summary> The behaviour flags of the world the characters are created in </summary>
        public static BehaviourFlags WorldBehaviourFlags = BehaviourFlags.CreateComponents;

        /// <summary>
        /// True only when every bit of the flag is set. With flags 1 and CreateComponents (1), 1
        /// &amp; 1 == 1 gives true; with None, 0 &amp; 1 == 0 gives false. Asking for None is
        /// always true.
        /// </summary>
        protected static bool HasWorldInvocationFlag(BehaviourFlags flag) => (WorldBehaviourFlags & flag) == flag;

        /// <summary>
        /// Overriding this also changes the entity name set in Register and the status icon name.
        /// </summary>
        protected virtual string GetNameText() => Name;

        static void SetModel(Transform root, bool visible)
        {
            foreach (var renderer in root.GetComponentsInChildren<Renderer>(true))
                renderer.enabled = visible;
        }

        void HideAllStatusIcons()
        {
            EnableStateIcons = false;
            ClearStatusInfo();
        }

        /// <summary>
        /// One static instance shared by all characters. Each lookup writes RoomType into it before
        /// querying, so lookups must not run at the same time on different threads.
        /// </summary>
        private static RoomPreferenceParam roomPreferenceParam = new RoomPreferenceParam();
        private class RoomPreferenceParam
        {
            public int RoomType;
        }

        /// <summary>
        /// Each carried item with the character carrying it.
        /// </summary>
        public static readonly Dictionary<GameItemInstance, CharacterInstance> CarriedItems = new Dictionary<GameItemInstance, CharacterInstance>();
        /// <summary>
        /// Uses the indexer, so an item already carried by someone else is reassigned to this
        /// character rather than throwing.
        /// </summary>
        public void CarryItem(GameItemInstance arg0) { CarriedItems[arg0] = this; }
        /// <summary>
        /// Removes every item this character carries. The matches are copied to a list first,
        /// because removing keys from the dictionary while enumerating it would throw.
        /// </summary>
        public void DropItem()
        {
            foreach (var pair in CarriedItems.Where(p => p.Value == this).ToList())
                CarriedItems.Remove(pair.Key);
        }
        public Node Node => this;
        /// <summary>
        /// The origin of the room the character is in (zero when in none).
        /// </summary>
        public float3 RoomOrigin => RoomIn != null ? RoomIn.Origin : float3.zero;
        /// <summary>
        /// Created with the instance. Self reads its entity from here.
        /// </summary>
        public CharacterStateComponent CharacterStateComponent = new CharacterStateComponent();
        /// <summary>
        /// The character's state entity, and the entity manager its components are read through.
        /// </summary>
        public Entity Self => CharacterStateComponent.Self;
        /// <summary>
        /// Reads through the default injection world, not through the static World property used by
        /// Register and Destroy.
        /// </summary>
        protected Unity.Entities.EntityManager table => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
        /// <summary>
        /// Traits is created on first use, so a character with no traits added keeps it null.
        /// RemoveCharacterTrait handles that null case with ?. and does nothing.
        /// </summary>
        public void AddNewCharacterTrait(CharacterTraitDefinition definition, CharacterTrait.Source source)
        {
            Traits ??= new CharacterTraits();
            Traits.Add(new CharacterTrait { TraitDefinition = definition, TraitSource = source });
        }
        public void RemoveCharacterTrait(CharacterTrait trait) => Traits?.Remove(trait);
        public Entity CharacterEntity;
        public EHighlightState CurrentHighlight;
        public float DateTimeTotalTime;
        public void Dispose() { }
        public int GetQualificationLevel(QualificationDefinition arg0) => default;
        public bool HasAppliedAsTA(object arg0) => default;
        public bool HasRoom;
        public Entity Instance;
        public bool IsBeingDisposed;
        public bool IsInClub;
        /// <summary> Held for a campus event, so no other activity may take the character. </summary>
        public bool IsReservedForEvent;
        /// <summary> Held for a long-running activity (a course, a job) beyond the current one. </summary>
        public bool IsLongTermReserved;
        /// <summary> Performing or presenting at an event others watch. </summary>
        public bool IsShowingEvent;
        /// <summary> The component form of a reference to this character. </summary>
        public ECManagedEntityRef GetRef() => new ECManagedEntityRef(this);
        public bool IsInNearestSessionList;
        public bool IsPersonalGoalMet() => default;
        public bool IsWallStatus;
        public void SetHighlight(EHighlightState arg0) { }
        public void SetIdle(bool arg0) { }
        /// <summary>
        /// The saved form of this character: its entity.
        /// </summary>
        public CharacterInstance SerializedGameObject => this;
        /// <summary>
        /// Preference key (e.g. "medical_care") to the text shown for it.
        /// </summary>
        public readonly Dictionary<string, string> PreferenceInfo = new Dictionary<string, string>();
        public bool IsMovingToInteraction<T>() => default;
    }
}
