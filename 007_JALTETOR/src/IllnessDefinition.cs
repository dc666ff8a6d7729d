/*
 * Holds the data for one illness: its icon, treatment room, success-chance curve, localised name
 * and description, and the research projects that may unlock when treatment completes.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class IllnessDefinition : ScriptableObjectWithID
    {
        public AssetReferenceAtlasedSprite Icon;
        public RoomDefinition TreatmentRoom;
        public SimpleCurveEvaluator TreatmentChanceOfSuccess;
        public LocalisedString IllnessName;
        public LocalisedString IllnessDescription;
        public float UnlockResearchProjectsChancePrecent;
        public int[] TreamentCompleteUnlockResearchProjects;

        /// <summary>
        /// Both display properties call ToString on the localised strings on every read.
        /// </summary>
        public string DisplayName => IllnessName.ToString();
        public string DisplayDescription => IllnessDescription.ToString();
    }
}
