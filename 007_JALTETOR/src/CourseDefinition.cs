/*
 * Holds a course's authored data as a serialized Unity object: its costs, fees, applicant figures,
 * terms, levels, student archetypes and marketing campaigns. The name and icon are not stored here
 * but read through the lite definition, and both come back null when no lite definition is
 * assigned. The filter accessors hand callers the stored collections directly.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public partial class CourseDefinition : ItemsListFilterBase, IFilterableItem, ISortableItem, IHasLiteDefinition, BELLENO.Core.Utils.IValidateData
	{
		public bool RemixOnlyCourse;

		public bool AvailableInSandbox;

		[SerializeField]
		private CourseLiteDefinition _liteDefinition;

		[SerializeField]
		private LocalisedString _description;

		[SerializeField]
		private CourseDifficulty _averageDifficulty;

		public string TannoyNewCourse;

		[SerializeField]
		private AssetReferenceSprite _screenshotActiveReference;

		[SerializeField]
		private AssetReferenceSprite _screenshotAvailableToStartReference;

		public QualificationDefinition Qualification;

		public TermDefinition[] Terms;

		public int DefaultStudentCount;

		public int ApplicantsBoost;

		public int ApplicantsFromCourseRating;

		public int ApplicantsFromUniversityRating;

		[SerializeField]
		private WeightedArchetype[] _studentArchetypes;

		public int LicenseCost;

		public int KudoshCost;

		public ObjectiveDefinition Objective;

		public int YearlyTuitionFee;

		[SerializeField]
		private CourseAssessmentScoring _assessmentScoring;

		public SelfStudyAssignment[] SelfStudyAssignments;

		private List<ItemsListFilterBase> _listFilters;

		public ItemLevelFilter[] LevelFilters;

		public float StartPointsCost;

		public CourseLevel[] Levels;

		public MarketingDefinition[] MarketingCampaigns;

		public int SortOrder;

		public ECourseType CourseType;

		[SerializeField]
		private int[] _patientTreatmentRoomTypes;

		public string ValidationText { get; set; }

		public LogLevel ValidationLevel { get; set; }

		/// <summary>
		/// The name and icon are kept on the lite definition, which the UI loads without the full course.
		/// </summary>
		public override LocalisedString LocalisedName => _liteDefinition?.LocalisedName;

		public CourseLiteDefinition LiteDefinition => _liteDefinition;

		public override AssetReferenceAtlasedSprite Icon => _liteDefinition?.IconReference;

		/// <summary>
		/// Filtering by name uses the same lite-definition name, so it is also null when the lite
		/// definition is missing.
		/// </summary>
		public LocalisedString NameToFilter => LocalisedName;

		/// <summary>
		/// Returns the stored list reference rather than a copy, so any change a caller makes to it
		/// is seen by every later caller.
		/// </summary>
		public List<ItemsListFilterBase> GetFilters()
		{
			return _listFilters;
		}

		/// <summary>
		/// Like GetFilters, this returns the array itself, so edits to its elements show up on the
		/// course.
		/// </summary>
		public ItemLevelFilter[] GetLevelFilters()
		{
			return LevelFilters;
		}

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		/// <summary>
		/// Explicit values keep the stored integers stable for serialized assets if members are
		/// reordered or added.
		/// </summary>
		public enum CourseDifficulty
		{
			None = 0,
			Easy = 1,
			Medium = 2,
			Hard = 3,
			VeryHard = 4
		}

		[Serializable]
		public class WeightedArchetype
		{
			/// <summary>
			/// Relative weight, taken as authored; this class sets no range or total for the
			/// weights.
			/// </summary>
			public float Weight;

			public StudentArchetypeDefinition Archetype;
		}

		/// <summary>
		/// Initialised inline so a newly created course starts with a metadata object rather than
		/// null.
		/// </summary>
		public CourseMetadata Metadata = new CourseMetadata();

		/// <summary>
		/// Assessment figures of the course; MinPassRate is the pass rate that scores zero.
		/// </summary>
		[Serializable]
		public class CourseMetadata
		{
			public float MinPassRate;
		}
	}
}
