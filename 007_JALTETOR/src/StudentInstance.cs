using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Audio;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AI;
using JALTETOR;
using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// Student record that can appear in filterable, sortable item lists; CharacterDefinition is
    /// never set here and always returns null.
    /// </summary>
    public class StudentInstance : CharacterInstance, IFilterableItem, ISortableItem
    {
        public StudentArchetypeDefinition Archetype;
        public CourseInstance Course { get; private set; }
        public float LearningBaseRate;
        public SexualPreference SexualPreference;
        public Relationships Relationships;
        /// <summary>
        /// Readonly, so it can only be assigned at construction and stays fixed for the life of the
        /// student.
        /// </summary>
        public readonly float ArrivalTime;
        public LevelScenarioV2.StudentRecord PredeterminedStudent { get; set; }
        public override string EmoteID { get; }
        /// <summary>
        /// Students carry an archetype instead of a character definition, so callers must handle
        /// null here.
        /// </summary>
        public override CharacterDefinition CharacterDefinition => null;
        protected override string CreateName()
        {
            return null;
        }
        public override void CreateObject()
        {
        }
        public override void CreateEntity(Vector3 position, Quaternion rotation)
        {
        }
        public override void Register()
        {
        }
        public override void Deregister()
        {
        }
        public override void Destroy()
        {
        }
        /// <summary>
        /// Static and takes the dig site lookup by ref, so callers pass a shared
        /// ComponentDataFromEntity rather than the student reading entity data itself.
        /// </summary>
        public static void CheckDigSiteContribution(float learningAmount, Entity roomEntity, ref ComponentDataFromEntity<ECRoomDigSite> roomDigSites)
        {
        }
        /// <summary>
        /// Course has a private setter, so this is the only shown way for outside code to drop the
        /// student's course.
        /// </summary>
        public void ClearCourse()
        {
        }
        /// <summary>
        /// Default value, so filtering by name gets an empty localised string.
        /// </summary>
        public BELLENO.Core.Localisation.LocalisedString NameToFilter => default(BELLENO.Core.Localisation.LocalisedString);
        public List<ItemsListFilterBase> GetFilters()
        {
            return null;
        }

        public ItemLevelFilter[] GetLevelFilters()
        {
            return null;
        }
    }
}
