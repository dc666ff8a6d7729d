using System.Collections.Generic;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// Staff record whose CharacterDefinition comes from Definition, so a null Definition gives a
    /// null character definition.
    /// </summary>
    public class StaffInstance : CharacterInstance, IFilterableItem, ISortableItem
    {
        /// <summary>
        /// Keyed by int with a bool per key, so lookups must handle a missing key as well as false.
        /// </summary>
        private Dictionary<int, bool> _jobScoreExpansion;
        public StaffDefinition Definition;
        public Qualifications Qualifications;
        public StaffJobInstance Job;
        public StaffJobInstance JobDrop;
        /// <summary>
        /// A HashSet, so adding the same excluded id twice keeps a single entry.
        /// </summary>
        public HashSet<int> JobExclusions;
        /// <summary>
        /// Separate from _listFilters below; both hold filter lists, so check which one a change
        /// touches.
        /// </summary>
        private List<ItemsListFilterBase> ListFilters;
        private bool _isProxy;
        public string LastStatusSubText;
        public float LastStatusProgress;
        private List<ItemsListFilterBase> _listFilters;
        /// <summary>
        /// Distinct from Job and JobDrop; this getter currently always returns null.
        /// </summary>
        public StaffJobInstance JobAssigned
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Salary, DesiredSalary and Rank have private setters, so outside code changes them only
        /// through the methods below.
        /// </summary>
        public int Salary { get; private set; }
        public int DesiredSalary { get; private set; }
        public int Rank { get; private set; }
        public float NextRankProgress => 0f;
        public int MaxRank => 0;
        public string JobTitle {
            get {
                return null;
            }
        }
        public string NameWithJobTitle {
            get {
                return null;
            }
        }
        public override CharacterDefinition CharacterDefinition => Definition;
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
        private void RefreshListFilters()
        {
        }
        private void ApplyQualificationModifiers()
        {
        }
        public override void Register()
        {
        }
        public override void Deregister()
        {
        }
        private void EndCurrentJob()
        {
        }
        public override void Destroy()
        {
        }
        public override void EndCurrentAction()
        {
        }
        public void CalculateRank()
        {
        }
        public void CalculateDesiredSalary()
        {
        }
        /// <summary>
        /// The silent flag is passed with every salary change, so callers choose each time whether
        /// the change is quiet.
        /// </summary>
        public void SetSalary(int salary, bool silent)
        {
        }
        public void GivePayrise()
        {
        }
        public void GivePayrisePercent()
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

        protected override void ClearStatusInfo()
        {
        }
    }
}
