/*
 * Save data holding student IDs, an outcome array, an average skill, a round number and a
 * completion time.
 */
using CalviZa;
namespace JALTETOR
{
    public class CampusEventSettingStudentChallengerSaveData : CampusEventSettingSaveData
    {
        public int[] StudentIDs;
        public bool[] Outcome;
        public float AverageSkill;
        public int Round;
        public float RoundsCompleteTime;
    }
}
