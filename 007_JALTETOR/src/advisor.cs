/*
 * Declares the advisor game system, which takes part in the update, pause-with-menus and
 * explicit-destroy lifecycles through its base class and interfaces. It keeps triggers in separate
 * collections, and holds a student and message pair for dropouts and another for dropout warnings.
 * Triggers are accepted as AdvisorTriggerCollection assets, messages are pushed with a
 * PriorityLevel, and handlers are declared for character and campus events such as dropouts,
 * resignations and completed research.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Random = System.Random;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using BELLENO;
using JALTETOR.CampusEvents;
using JALTETOR.CharacterEvents;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class Advisor : MustCallDestroy, IGameSystemUpdate, IGameSystem, ISystemPauseWithMenus
    {
        /// <summary>
        /// Members take default values in declaration order, VeryHigh as 0 through Max as 5, so a
        /// smaller value sits nearer the top of the list.
        /// </summary>
        public enum PriorityLevel
        {
            VeryHigh,
            High,
            Medium,
            Low,
            DontShow,
            /// <summary>
            /// Max is the sixth member, so its value 5 equals the number of members declared before
            /// it.
            /// </summary>
            Max,
        }
        private float _timeOfLastMessage;
        /// <summary>
        /// A hash set ignores a duplicate add, so each trigger appears here at most once.
        /// </summary>
        private readonly HashSet<AdvisorTrigger> _active;
        private readonly HashSet<AdvisorTrigger> _cooldown;
        /// <summary>
        /// Unlike the sets, a list keeps insertion order and can hold the same trigger more than
        /// once.
        /// </summary>
        private readonly List<AdvisorTrigger> _readyToFire;
        /// <summary>
        /// Holds definitions rather than triggers, so a definition added twice is stored once.
        /// </summary>
        private readonly HashSet<IMessageAdvisorDefinition> _urgent;
        /// <summary>
        /// Kept as a field so its position survives between calls; standard .NET collections make
        /// the next MoveNext throw if the collection behind it changes.
        /// </summary>
        private IEnumerator<AdvisorTrigger> _activeEnumerator;
        private float _cooldownDropout;
        private float _cooldownDropoutWarning;
        private StudentInstance _studentDropout;
        private MessageAdvisor _studentDropoutMessage;
        private StudentInstance _studentDropoutWarning;
        private MessageAdvisor _studentDropoutWarningMessage;
        /// <summary>
        /// Get-only, so it can be assigned only in a constructor or initializer.
        /// </summary>
        public AdvisorConfig Config { get; }
        public IReadOnlyCollection<AdvisorTrigger> AdviceTriggers
        {
            get { return default; }
        }
        public override void Destroy() { }
        public void OnUpdate() { }
        private void FireAdviceTrigger(AdvisorTrigger trigger) { }
        public void PushMessageHard(IMessageAdvisorDefinition definition, PriorityLevel priority) { }
        public void PushMessage(IMessageAdvisorDefinition definition, PriorityLevel priority) { }
        private void PushMessageInternal(IMessageAdvisorDefinition definition, PriorityLevel priority) { }
        public void AddTriggerCollection(AdvisorTriggerCollection collection) { }
        public void ClearAllTriggers() { }
        private void OnYearEnd(int year) { }
        public void ShowGraduationCountdown() { }
        private void OnCharacterDeparted(JALTETOR.CharacterEvents.Character.Departed e) { }
        private void OnStudentDropout(JALTETOR.CharacterEvents.Student.DroppedOut e) { }
        private void OnStudentResearchDiscovered(JALTETOR.CharacterEvents.Student.ResearchDiscovered e) { }
        private void OnStudentDropoutWarning(JALTETOR.CharacterEvents.Student.DroppedOutWarning e) { }
        private void OnStaffResigned(JALTETOR.CharacterEvents.Staff.Resign e) { }
        private void OnStaffResignWarning(JALTETOR.CharacterEvents.Staff.ResignWarning e) { }
        private void OnStaffTrainingComplete(JALTETOR.CharacterEvents.Staff.TrainingComplete e) { }
        private void OnCourseLicensed(JALTETOR.CampusEvents.CourseLicensed e) { }
        private void OnResearchCompleted(JALTETOR.CampusEvents.Research.Complete e) { }
        private void OnResearchProposalCompleted(JALTETOR.CampusEvents.Research.ProposalComplete e) { }
        private void OnMarketingCampaignCompleted(JALTETOR.CampusEvents.Marketing.Complete e) { }
        private void OnCloseMessage(MessageAdvisor message) { }
    }
}
