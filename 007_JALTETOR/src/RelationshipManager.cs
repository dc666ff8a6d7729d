/*
 * Game system that holds relationship state between students: the tracked relationships, per-kind
 * stores of item definitions and of placed item instances each paired with a float, pending
 * hookups grouped by interaction set, and one request cooldown and one request message for each of
 * the platonic and romantic kinds. It derives from StaticGameSystem<RelationshipManager> and
 * implements IGameSystemUpdate, whose hook is the public OnUpdate. Save and RestoreFromSave carry
 * the state across sessions. ECRelationshipMeetup is the ECS component that ties a character
 * entity to a relationship and to its meetup and item entities.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Build;
using JALTETOR.CharacterEvents;
using JALTETOR.CharacterEvents.Character;
using JALTETOR.CharacterEvents.Student;
using Build = JALTETOR.BuildEvents.Build;
using Student = JALTETOR.CharacterEvents.Student;
using UnityEngine;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Feedback = JALTETOR.Feedback.Feedback;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class RelationshipManager : StaticGameSystem<RelationshipManager>, IGameSystemUpdate
    {
        public RelationshipsConfig Config { get; }

        /// <summary>
        /// Game time in minutes, as relationship cooldowns count it.
        /// </summary>
        public static double GameTimeMinutes => Time.timeAsDouble / 60.0;

        /// <summary>
        /// Relationship instances tracked by the system; the same type keys _handles and is
        /// referenced from ECRelationshipMeetup.
        /// </summary>
        private List<Relationship> _relationships;
        /// <summary>
        /// Definitions grouped by an int key; this dictionary and the romantic one share one shape,
        /// so GetItemDefinitionDatabase can hand back either through the same return type.
        /// </summary>
        private Dictionary<int, List<GameItemDefinition>> _definitionsPlatonic;
        private Dictionary<int, List<GameItemDefinition>> _definitionsRomantic;
        /// <summary>
        /// Placed items, each paired with a float, grouped by an int key and split by kind like the
        /// definitions; GetRelationshipDatabase returns this shape, and GetRelationshipItems
        /// exposes lists of the same element type through IReadOnlyListNoAlloc.
        /// </summary>
        private Dictionary<int, BELLENOList<Tuple<GameItemInstance, float>>> _itemsPlatonic;
        private Dictionary<int, BELLENOList<Tuple<GameItemInstance, float>>> _itemsRomantic;
        /// <summary>
        /// Hookups grouped by the GameItemInteractions set they were started on, matching the first
        /// argument of StartLookingForHookUp and StopLookingForHookUp.
        /// </summary>
        private Dictionary<GameItemInteractions, List<Hookup>> _hookups;
        /// <summary>
        /// One float cooldown per kind; CreateItemRequestMessage also takes a float cooldown.
        /// </summary>
        private float _cooldownRequestPlatonic;
        private float _cooldownRequestRomantic;
        /// <summary>
        /// Each field holds at most one pending request message for its kind.
        /// </summary>
        private RelationshipItemRequestMessage _messageRequestPlatonic;
        private RelationshipItemRequestMessage _messageRequestRomantic;

        private void BuildRelationshipItemDatabase()
        {
        }

        private Dictionary<int, List<GameItemDefinition>> GetItemDefinitionDatabase(ERelationType type)
        {
            return null;
        }

        private void AddItemDefinition(GameItemDefinition definition, CharacterModifier_Relationship modifier)
        {
        }

        private List<GameItemDefinition> _cacheDefinitions;

        private GameItemDefinition ChooseItemRequest(Relationship relationship, ERelationType desiredRelationshipType, Entity leadStudent)
        {
            return null;
        }

        /// <summary>
        /// Static, so a single list is shared by every RelationshipManager instance rather than
        /// owned by one.
        /// </summary>
        private static List<InteractionInstance> _interactionsCache;

        public override void Destroy()
        {
        }

        public RelationshipsSaveData Save()
        {
            return default(RelationshipsSaveData);
        }

        /// <summary>
        /// saveData arrives as an in parameter, so the method can read it but cannot reassign the
        /// caller's variable.
        /// </summary>
        public void RestoreFromSave(in RelationshipsSaveData saveData, CampusState campusState, PermissiveMode permissiveMode)
        {
        }

        /// <summary>
        /// Static, so it works from the message argument alone and touches no manager fields.
        /// </summary>
        private static RelationshipMessageSaveData CreateMessageSaveData(RelationshipItemRequestMessage message)
        {
            return default(RelationshipMessageSaveData);
        }

        /// <summary>
        /// expectedType is passed in as well, the same parameter ProcessChoice takes, so a loaded
        /// message can be checked against the kind of field it is meant for.
        /// </summary>
        private RelationshipItemRequestMessage LoadMessageSaveData(RelationshipMessageSaveData saveData, ERelationType expectedType)
        {
            return null;
        }

        private void OnStudentLeave(Student.Leave e)
        {    
        }

        private void OnStudentDestroyed(Student.Destroyed e)
        {
        }

        private void OnItemRegistered(Build.GameItem.Registered e)
        {
        }

        private void OnItemRemoved(Build.GameItem.Removed e)
        {
        }

        public void OnUpdate()
        {
        }

        public void Create(StudentInstance student1, StudentInstance student2)
        {
        }

        private void End(Relationship relationship)
        {
        }

        /// <summary>
        /// Takes a single student, whereas End takes one relationship.
        /// </summary>
        private void EndAll(StudentInstance student)
        {
        }

        private CharacterStatusEffectBaseDefinition[] GetEndEffects(StudentInstance student, ERelationType relationType)
        {
            return null;
        }

        public string GetLevelName(Relationship relationship)
        {
            return null;
        }

        /// <summary>
        /// Overload that works from a bare level number and kind, without a Relationship.
        /// </summary>
        public string GetLevelName(int level, ERelationType type)
        {
            return null;
        }

        public RelationshipLevel GetLevel(Relationship relationship)
        {
            return null;
        }

        public RelationshipLevel GetLevel(int level, ERelationType type)
        {
            return null;
        }

        public int GetNumLevels(ERelationType type)
        {
            return default;
        }

        public void ProcessLevelUp(Relationship relationship)
        {
        }

        private void ShowMessage(Relationship relationship)
        {
        }

        private Dictionary<int, BELLENOList<Tuple<GameItemInstance, float>>> GetRelationshipDatabase(ERelationType type)
        {
            return null;
        }

        private void AddRelationshipItem(GameItemInstance item, CharacterModifier_Relationship modifier)
        {
        }

        private void RemoveRelationshipItem(GameItemInstance item, CharacterModifier_Relationship modifier)
        {
        }

        private void RemoveFromList(BELLENOList<Tuple<GameItemInstance, float>> list, GameItemInstance item)
        {
        }

        public IReadOnlyListNoAlloc<Tuple<GameItemInstance, float>> GetRelationshipItems(Relationship relationship, ERelationType relationshipType)
        {
            return null;
        }

        /// <summary>
        /// Value type, so each copy holds its own pair of fields, both referring to the same two
        /// StudentInstance objects.
        /// </summary>
        private struct Hookup
        {
            public StudentInstance Student1;
            public StudentInstance Student2;
        }

        /// <summary>
        /// Dictionary keys are unique, so each relationship maps to at most one
        /// DynamicInteractionHandle.
        /// </summary>
        private Dictionary<Relationship, DynamicInteractionHandle> _handles;

        public void StartLookingForHookUp(GameItemInteractions interactions, StudentInstance student1, StudentInstance student2)
        {
        }

        public void StopLookingForHookUp(GameItemInteractions interactions, StudentInstance student)
        {
        }

        private void UpdateHookups()
        {
        }

        public AssetReferenceAtlasedSprite GetIconFromRelationship(ERelationType relationship)
        {
            return null;
        }

        /// <summary>
        /// characterEntity is read-only here, while itemEntity and interactionEntity are passed by
        /// ref, so the method can both read and overwrite the caller's variables.
        /// </summary>
        public void GetOrBookRelationshipItem(in Entity characterEntity, ref Entity itemEntity, ref Entity interactionEntity)
        {
        }

        private bool AreRelationshipItemsValid(Relationship relationship, ERelationType relationType)
        {
            return default;
        }

        /// <summary>
        /// Both out parameters must be assigned on every return path, so callers always receive an
        /// effective and a requested kind alongside the item.
        /// </summary>
        public GameItemInstance FindRelationshipItem(float3 meetupPosition, Relationship relationship, out ERelationType effectiveRelationType, out ERelationType requestedRelationType)
        {
            effectiveRelationType = default;
            requestedRelationType = default;
            return null;
        }

        /// <summary>
        /// canUseRoom is passed by ref, and CanCharacterUseItem takes it the same way, so one
        /// CanUseRoomData value can be handed on to it.
        /// </summary>
        private static GameItemInstance FindBestItem(CharacterInstance character, Relationship relationship, ERelationType effectiveRelationType, Vector3 meetupPosition, IReadOnlyListNoAlloc<Tuple<GameItemInstance, float>> items, ref CanUseRoomData canUseRoom)
        {
            return null;
        }

        private static bool CanCharacterUseItem(CharacterInstance character, GameItemInstance item, ref CanUseRoomData canUseRoom)
        {
            return default;
        }

        private static bool IsInteractionValid(InteractionInstance instance, in Entity characterEntity)
        {
            return default;
        }

        /// <summary>
        /// Shaped like a Try method: a bool result plus the meetup component as an out value;
        /// spawnRadius is read-only and maxSpawnAttempts is an int count.
        /// </summary>
        public bool GetOrSpawnMeetup(in Entity characterEntity, in float spawnRadius, int maxSpawnAttempts, out ECRelationshipMeetup meetup)
        {
            meetup = null;
            return default;
        }

        public void EndMeetup(in Entity characterEntity)
        {
        }

        private void AddItemRequestMessage(Relationship relationship, ERelationType desiredRelationshipType, Entity leadStudent)
        {
        }

        private RelationshipItemRequestMessage CreateItemRequestMessage(Relationship relationship, ERelationType desiredRelationshipType, Entity leadStudent, float cooldown)
        {
            return null;
        }

        private void RemoveItemRequestMessage(Relationship relationship, bool dismiss)
        {
        }

        /// <summary>
        /// Taking the message by ref lets the method reassign whichever field the caller passes,
        /// for example _messageRequestPlatonic.
        /// </summary>
        private void RemoveItemRequestMessage(ref RelationshipItemRequestMessage message, bool dismiss)
        {
        }

        private bool ProcessChoice(int choice, ERelationType expectedType)
        {
            return default;
        }
    }

    /// <summary>
    /// Declared as a class that implements IComponentData, which makes it a managed component in
    /// Unity Entities.
    /// </summary>
    public class ECRelationshipMeetup : IComponentData
    {
        public Relationship Relationship;

        public Entity Cluster;
        /// <summary>
        /// Flag kept next to MeetupItem, recording whether this component owns that entity.
        /// </summary>
        public bool OwnsMeetupItem;
        public Entity MeetupItem;
        public Entity MeetupInteraction;

        /// <summary>
        /// Item, Interaction and EffectiveType mirror FindRelationshipItem's outputs: an item, its
        /// interaction, and the effective relation kind.
        /// </summary>
        public Entity Item;
        public Entity Interaction;
        public ERelationType EffectiveType;

        public bool IsActive => default;
    }
}
