using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    /// <summary>
    /// One row of the qualification list; IsLocked, IsLearned and the missing fields drive the
    /// row's markers.
    /// </summary>
    public class TrainingData : ScrollViewItem.IData
    {
        /// <summary>
        /// Insertion position when built, not necessarily the row's place after sorting.
        /// </summary>
        public int Index { get; set; }

        public QualificationDefinition Qualification;
        public GameItemDefinition MissingItem;
        public RoomType MissingRoom;
        public bool IsSelected;
        public bool IsLocked;
        public bool IsLearned;
        public int TrainingCost;

        public int Id;
        /// <summary> Time the training takes to give its reward, and the time still left of it. </summary>
        public int TotalTimeToReward;
        public float TimeToRewardCounter;
        /// <summary> The qualification the training sharpens. </summary>
        public QualificationDefinition SelectedSkillToSharpen;
    }
}
