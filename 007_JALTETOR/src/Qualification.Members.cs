namespace JALTETOR
{
    /// <summary>
    /// The qualification members the training screens read: what training needs and what it reaches.
    /// </summary>
    public partial class QualificationDefinition
    {
        /// <summary> The key of the qualification's icon, from which its variants are built. </summary>
        public RawSpritePath path;

        /// <summary> The keys of the qualification's icons. </summary>
        public SpriteIconPaths icon = new SpriteIconPaths();

        /// <summary> The key of the qualification's icon in the icon atlas. </summary>
        public string IconKey;

        /// <summary>
        /// Why a qualification cannot be trained yet; Locked hides it from the lists.
        /// </summary>
        public enum ETrainRequirementType
        {
            None,
            MissingItem,
            MissingRoom,
            Locked
        }

        /// <summary>
        /// The estimated length of a training in days (none when zero).
        /// </summary>
        public static int EstimatedTimeTrainingDays { get; set; }

        /// <summary>
        /// The courses a staff member must hold before training in this qualification.
        /// </summary>
        public InspectorRequirement[] Requirements = new InspectorRequirement[0];

        /// <summary>
        /// Whether the training stays hidden until the staff member has been interviewed.
        /// </summary>
        public bool HidesTrainingBehindInterview;

        /// <summary>
        /// The days a training in the qualification takes.
        /// </summary>
        public int TrainingDays;

        /// <summary>
        /// The level the staff member holds in the qualification; zero when they lack it.
        /// </summary>
        public static int GetQualificationLevel(StaffInstance staff, QualificationDefinition qualification)
        {
            if (staff == null || staff.Qualifications == null || qualification == null)
                return 0;
            return staff.Qualifications.Contains(qualification) ? qualification.Level : 0;
        }

        /// <summary>
        /// The level a training in the qualification reaches.
        /// </summary>
        public static int GetTrainingLevelOf(QualificationDefinition qualification)
        {
            return qualification != null ? qualification.Level : 0;
        }

        /// <summary>
        /// Whether the campus's courses already grant this qualification.
        /// </summary>
        public bool IsQualified(CourseManager courseManager)
        {
            return false;
        }

        /// <summary>
        /// What the training still lacks for the room type (the item and whether the room is missing).
        /// </summary>
        public ETrainRequirementType GetMissingRequirementsForTraining(CourseManager courseManager, INT_ItemManager itemManager, RoomType roomType, out GameItemDefinition missingItem, out bool missingRoom)
        {
            missingItem = null;
            missingRoom = false;
            return ETrainRequirementType.None;
        }
    }

    public partial class Qualification
    {
        /// <summary>
        /// True once the qualification is fully learned.
        /// </summary>
        public bool Qualified;
    }

    public partial class Qualifications
    {
        /// <summary>
        /// Walks the qualifications in order.
        /// </summary>
        public Roster<Qualification> Enumerator => new Roster<Qualification>(_qualifications);
    }
}
