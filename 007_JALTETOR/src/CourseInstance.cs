/*
 * Holds the live state of one course run: its entity, config, enrolled students, current year,
 * pass rate and tuition fee. Term and module lookups come from the config's definition by matching
 * a term's offset against twice the current year. Year, completion and assessment values are
 * computed on demand from these fields rather than stored.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class CourseInstance : MustCallDestroy
    {
        public int StudentCount => Students.Count;

        public Entity Entity;
        
        public CourseConfig Config;
        
        public HashSet<StudentInstance> Students;

        public int NumStudentsAtStartOfYear;

        public int CurrentYear;

        public float PassRate;

        private bool _isRunning;
        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                _isRunning = value;
                // Every assignment, even of an unchanged value, notifies the existing
                // StudentCoreSystem in IDWorld so it can react to this course.
                IDWorld.GetExistingSystem<StudentCoreSystem>().Change(this);
            }
        }

        public int TuitionFee { get; private set; }
        public int DefaultTuitionFee => Config.TuitionFee;

        public CourseDefinition Definition => Config.Definition;

        /// <summary>
        /// Terms are indexed in half-years, so year 2 looks for offset 4; the result is null when
        /// no term matches.
        /// </summary>
        public TermDefinition CurrentTerm => Array.Find(Definition.Terms, x => x.TermOffset == CurrentYear * 2);

        public TermModuleClass[] CurrentModules => CurrentTerm.Modules;
        
        public int ID { get; }

        public StudentProject Project;
        
        public Action<int> OnYearIncremented;

        private void CreateEntity()
        {
        }

        private void CreateStudentProject()
        {
        }
        
        public override void Destroy() { }

        public override string ToString() => $"Course {DisplayName(0)} ({IsRunning}, {CurrentYear})";

        public string DisplayName(int termOffset, bool shortHand = false) =>
            IDCourse.CreateLabel(this, termOffset, shortHand);

        /// <summary>
        /// Example: CurrentYear 3 with termOffset 1 gives 4, or 3 when the config is active next
        /// year.
        /// </summary>
        public int GetYear(int termOffset) =>
            CurrentYear + ((termOffset > 0 ? 1 : 0) - (IsActiveNextYear() ? 1 : 0));

        public bool IsComplete() =>
            Definition.Terms[^1].TermOffset == CurrentYear * 2 - 1 - (IsActiveNextYear() ? 2 : 0);

        public bool IsActiveNextYear() => Config.IsActiveNextYear;

        public void IncrementYear()
        {
        }

        /// <summary>
        /// With MinPassRate 0.4, a PassRate of 0.7 scores 0.5, and any rate at or below 0.4 scores
        /// 0.
        /// </summary>
        public float GetAssessmentScore() =>
            Mathf.Clamp01(Mathf.InverseLerp(Definition.Metadata.MinPassRate, 1, PassRate));

        private void OnChanged(CourseConfig course) {}
    }
}
