/*
 * Declares the entry points that turn a definition and instance for staff, students, visitors,
 * rooms and items into an Entity. Each public Create method has a private overload of the same
 * name that also takes an EntityBuilder. All state is static, so it is shared by every call for
 * the life of the process: one builder, one component type array per kind of entity, and two
 * archetype dictionaries keyed by a long.
 */
using UnityEngine;
using Unity.Collections;
using Unity.Entities;
using Unity.Transforms;
using System.Collections.Generic;
using Unity.Mathematics;
using BELLENO.Core.Utils;
using BELLENO.Core.Entities;
using JALTETOR;
using I2.Loc;

namespace JALTETOR
{
    public static class EntityFactory
    {
        private static EntityBuilder _entityBuilder;

        private static ComponentType[] _characterComponentTypes;
        private static ComponentType[] _staffComponentTypes;
        private static ComponentType[] _studentComponentTypes;
        private static ComponentType[] _visitorComponentTypes;
        private static ComponentType[] _roomComponentTypes;
        private static ComponentType[] _itemComponentTypes;


        /// <summary>
        /// The key is a long, so it can hold a 64-bit combination of values. Items built without
        /// proxy components have their own dictionary below, which keeps their keys apart from
        /// these even when two keys are equal.
        /// </summary>
        private static Dictionary<long, EntityArchetype> _archetypes;

        //Archetypes for items created without proxy components.
        private static Dictionary<long, EntityArchetype> _archetypesNoProxyComponents;

        private static void AddComponents(EntityBuilder builder, EntityDefinition definition)
        {
        }

        private static void AddComponentTypes(EntityBuilder builder, EntityDefinition definition)
        {
        }

        private static void AddCameraFocus(EntityBuilder entityBuilder, Transform transform)
        {
        }

        private static Vector3 CalculateOffset(Transform current, Transform root)
        {
            return default;
        }

        /// <summary>
        /// This is the only public helper besides the Create methods and Reset. Callers that leave
        /// out isCharacter get false.
        /// </summary>
        public static void SetCollidable(Entity entity, Transform transform, Collider collider, ECollidableKeepFlag keepFlag, bool isCharacter = false)
        {
        }

        private static void AddActions(EntityBuilder entityBuilder, ActionBase[] actions, int instanceID)
        {
        }

        private static EntityArchetype GetOrCreateCharacterArcheType(ComponentType[] components, CharacterDefinition definition, EntityBuilder entityBuilder)
        {
            return default;
        }

        private static EntityArchetype GetOrCreateRoomArcheType(RoomInstance instance)
        {
            return default;
        }

        /// <summary>
        /// Takes the same createProxyComponents flag that CreateItem takes, which is the flag the
        /// two archetype dictionaries are split by.
        /// </summary>
        private static EntityArchetype GetOrCreateItemArchetype(GameItemInstance instance, bool createProxyComponents)
        {
            return default;
        }

        private static void CreateCharacter(CharacterDefinition definition, CharacterInstance instance, EntityBuilder entityBuilder)
        {
        }

        public static Entity CreateStaff(StaffDefinition definition, StaffInstance instance)
        {
            return default;
        }

        private static void CreateStaff(StaffDefinition definition, StaffInstance instance, EntityBuilder entityBuilder)
        {
        }

        /// <summary>
        /// The public overload takes a StudentArchetypeDefinition, while the private builder
        /// overload takes a StudentDefinition, so the argument is not handed straight from one to
        /// the other.
        /// </summary>
        public static Entity CreateStudent(StudentArchetypeDefinition archetypeDefinition, CharacterInstance instance)
        {
            return default;
        }

        private static void CreateStudent(StudentDefinition studentDefinition, CharacterInstance instance, EntityBuilder entityBuilder)
        {
        }

        public static Entity CreateVisitor(VisitorDefinition definition, CharacterInstance instance)
        {
            return default;
        }

        private static void CreateVisitor(VisitorDefinition visitorDefinition, CharacterInstance instance, EntityBuilder entityBuilder)
        {
        }

        public static Entity CreateRoom(RoomInstance instance)
        {
            return default;
        }

        private static void CreateRoom(RoomInstance instance, EntityBuilder entityBuilder)
        {
        }

        public static Entity CreateItem(GameItemInstance instance, bool createProxyComponents)
        {
            return default;
        }

        private static void CreateItem(GameItemInstance instance, EntityBuilder entityBuilder, bool createProxyComponents)
        {
        }

        public static void Reset()
        {
        }

        private static void CheckAddEditorOnlySelectability(Entity entity, GameItemDefinition definition, GameItemInstance item)
        {
        }
    }
}
