/*
 * Scores relationship actions as a system built on the action score base, keeping lookups for
 * managed-entity references and student components, an entity query and a profiler marker.
 * CalculateScore fetches or creates the student's relationship toward the acting character and
 * copies that relationship's current score into the out result. It returns GetScore, which
 * combines the relationship, action data and desire, multiplied by the student's relationship
 * bonus.
 */
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Collections;
using UnityEngine.Assertions;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class ESActionRelationshipScore : ESActionScoreSystem, ISystemDebugPauseWithGame
    {
        private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntities;
        private ComponentDataFromEntity<ECStudent> _cfeStudents;
        private EntityQuery _entityQuery;
        private ProfilerMarker _profilerMarker;

        protected override void OnCreate()
        {
        }

        protected override void UpdateInternal()
        {
        }

        private static float CalculateScore(in ECAction action, in ECActionRelationship actionData, StudentInstance student, float desire, out Relationship result)
        {
            // Starts from default, so Score is the only Relationship field this method sets on the
            // result.
            result = default;

            // Keyed by the action's character entity, so each student keeps a separate
            // relationship per acting character.
            var instance = student.GetOrCreateRelationship(action.CharacterEntity);

            result.Score = instance.Score;

            // Example: a GetScore value of 0.5 with a relationship bonus of 1.2 gives a final
            // score of 0.6.
            return GetScore(student, instance, actionData, desire, action) * student.GetRelationshipBonus();
        }

        public static float GetScore(StudentInstance student, Relationship relationship, in ECActionRelationship actionData, float desire, in ECAction action)
        {
            return 0f;
        }

        private static bool HasMeetupEnded(StudentInstance student, GraphDefinition graphDefinition)
        {
            return false;
        }

        public static float BoostCurrentRelationshipScore(Relationship relationship, in ECActionRelationship result)
        {
            return 0f;
        }

        public static bool IsFree(StudentInstance student)
        {
            return false;
        }
    }
}
