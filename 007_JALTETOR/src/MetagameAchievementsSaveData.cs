/*
 * Save data holding two running counts: students graduated and students dropped out.
 */
namespace JALTETOR
{
    public struct MetagameAchievementsSaveData
    {
        public int TotalNumStudentsGraduated;
        public int TotalNumStudentsDroppedOut;
    }
}
