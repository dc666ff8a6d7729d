using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Personal goal of a staff job.
    /// </summary>
    public class PersonalGoal_JobDefinition : PersonalGoalDefinition
    {
        public StaffJobDefinition Job;

        /// <summary>
        /// Each call creates a new goal for the given character.
        /// </summary>
        public override PersonalGoal Create(Entity character) => new PersonalGoal_Job(this, character);

        /// <summary>
        /// Without a Job there is no icon and the name is empty. The title and button text follow
        /// the name.
        /// </summary>
        public override AssetReferenceAtlasedSprite GetIcon() => Job != null ? Job.Icon : null;

        public override string GetName() => Job != null ? Job.Name : "";

        public override string GetTitle() => GetName();

        public override string GetWantsMessage() => WantsMessage?.GetLocalisedString() ?? "";

        public override string GetButtonText() => GetName();

        public override bool IsButtonValid(out AssetReferenceAtlasedSprite requiresIcon, out string requiresText)
        {
            requiresIcon = new AssetReferenceAtlasedSprite("", null);
            requiresText = "";
            // The button is always valid. The out values are an empty icon reference and empty
            // text.
            return true;
        }
    }
}
