/*
 * Runtime state of one student character, covering its course, archetype, tallies and ratings,
 * highlight state, club memberships and relationships. Relationship lookup scans the Relationships
 * slots and stores a new relationship only when a slot is free. Campus modifiers reach the student
 * through a lazily built data view, whose component applies or removes each modifier on this same
 * student. The current activity groups the student's location, room, happiness and personal-goal
 * objects.
 */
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
    public partial class StudentInstance : CharacterInstance, IFilterableItem, ISortableItem
    {
        public StudentArchetypeDefinition Archetype;
        /// <summary>
        /// The setter is private, so only code inside the class changes the course.
        /// </summary>
        public CourseInstance Course { get; private set; }
        public float LearningBaseRate;
        public SexualPreference SexualPreference;
        public readonly float ArrivalTime;
        public LevelScenarioV2.StudentRecord PredeterminedStudent { get; set; }
        public override string EmoteID { get; }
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
        public static void CheckDigSiteContribution(float learningAmount, Entity roomEntity, ref ComponentDataFromEntity<ECRoomDigSite> roomDigSites)
        {
        }
        public void ClearCourse()
        {
        }
        public BELLENO.Core.Localisation.LocalisedString NameToFilter => default(BELLENO.Core.Localisation.LocalisedString);
        public List<ItemsListFilterBase> GetFilters()
        {
            return null;
        }

        public ItemLevelFilter[] GetLevelFilters()
        {
            return null;
        }
    
        // Members called across the project (overlays, inspectors, relationships, analytics).
        public int StudentID { get; set; }
        /// <summary>
        /// Created empty with the student, so the list is not null unless reassigned, but its
        /// entries and their Club may be null.
        /// </summary>
        public List<ClubMembership> ClubMemberships = new List<ClubMembership>();
        public Transform transform;
        public Vector3 BottomCenterPosition { get; set; }
        public Vector3 BottomDirection { get; set; } = Vector3.down;
        public bool IsInside { get; set; }
        public bool Asleep { get; set; }
        public bool Hovered { get; set; }
        public bool Selected { get; set; }
        public bool archived { get; set; }
        /// <summary>
        /// Changed only through SetHighlight, and ColorMapLerp likewise only through
        /// SetColorMapLerp.
        /// </summary>
        public EHighlightState CurrentHighlight { get; private set; }
        public int ColorMapLerp { get; private set; }
        public bool AttainedOneStarReward { get; set; }
        public int ActivitiesCommittedToCount { get; set; }
        public int CorrectCoursesCount { get; set; }
        public int FailedCoursesCount { get; set; }
        public int ManuallyContactedCount { get; set; }
        public int TimesLateFromAttendanceWindow { get; set; }
        public int AboveHighLevelWellbeingOverMonth { get; set; }
        public int GoodLevelWellbeingOverMonth { get; set; }
        public int LowLevelWellbeingOverMonth { get; set; }
        public int BelowLowLevelWellbeingOverMonth { get; set; }
        public float AvailabilityRating { get; set; }
        public float TimetablingRating { get; set; }
        /// <summary>
        /// Starts at 1, which is what GetRelationshipBonus returns until something assigns another
        /// value.
        /// </summary>
        public float RelationshipBonus { get; set; } = 1f;
        public bool NoProblems() => true;
        public void SetHighlight(EHighlightState state)
        {
            CurrentHighlight = state;
        }
        public void SetColorMapLerp(int value)
        {
            ColorMapLerp = value;
        }
        /// <summary>
        /// FindAll builds a new list on each call and skips null memberships and those whose Club
        /// is null, so the result is empty rather than null when none qualify.
        /// </summary>
        public List<ClubMembership> ActiveClubMemberships() => ClubMemberships.FindAll(m => m != null && m.Club != null);
        public float GetRelationshipBonus() => RelationshipBonus;
        /// <summary>
        /// The relationship this student holds with the character of the given entity; a new one,
        /// added to a free slot, when none exists yet.
        /// </summary>
        public Relationship GetOrCreateRelationship(Entity other)
        {
            // Either side of a slot may match. A null side yields a null entity, which never
            // equals other, so a half-filled slot can match only on its filled side.
            foreach (Relationship slot in Relationships.Slots)
            {
                if (slot.Student1?.Entity == other || slot.Student2?.Entity == other)
                {
                    return slot;
                }
            }
            // When no slot matches, the new relationship starts with only this student set as
            // Student1.
            Relationship relationship = new Relationship { Student1 = this };
            // The new relationship is stored only when a slot is free. Otherwise it is returned
            // without being stored, so it exists only for the caller.
            if (Relationships.HasFreeSlot())
            {
                Relationships.AddSlot(relationship);
            }
            return relationship;
        }
        /// <summary>
        /// The student's data; its StudentComponent applies and removes campus modifiers on this
        /// student.
        /// </summary>
        public StudentDataView Data => _data ??= new StudentDataView(this);
        /// <summary>
        /// Backing field for Data, filled by ??= on the first read. Every later read returns that
        /// same view and its single CampusModifierTarget.
        /// </summary>
        private StudentDataView _data;
        public class StudentDataView
        {
            public StudentDataView(StudentInstance student)
            {
                StudentComponent = new CampusModifierTarget(student);
            }
            public CampusModifierTarget StudentComponent { get; }
        }
        public class CampusModifierTarget
        {
            /// <summary>
            /// Fixed at construction, so every modifier call acts on this one student.
            /// </summary>
            private readonly StudentInstance _student;
            public CampusModifierTarget(StudentInstance student)
            {
                _student = student;
            }
            /// <summary>
            /// Applies each modifier in array order. A null element throws at that point and leaves
            /// the earlier modifiers applied.
            /// </summary>
            public void AddCampusModifiers(CampusModifier[] modifiers)
            {
                foreach (CampusModifier modifier in modifiers)
                {
                    modifier.Apply(_student);
                }
            }
            /// <summary>
            /// Mirrors AddCampusModifiers but does not track what was added, so it calls Remove on
            /// every element even if that modifier was never applied.
            /// </summary>
            public void RemoveCampusModifiers(CampusModifier[] modifiers)
            {
                foreach (CampusModifier modifier in modifiers)
                {
                    modifier.Remove(_student);
                }
            }
        }
        /// <summary>
        /// Where the student's current activity takes place; null while the student has none.
        /// </summary>
        public StudentActivity activity;
        /// <summary>
        /// Each new activity builds its own happiness and personal-goal objects, so those start
        /// non-null while location and currentRoom start null.
        /// </summary>
        public class StudentActivity
        {
            public RoomInstance location;
            public RoomInstance currentRoom;
            public StudentHappiness satisfaction = new StudentHappiness();
            public PersonalGoalInstance personalGoalInstance = new PersonalGoalInstance();
        }
    }
}
