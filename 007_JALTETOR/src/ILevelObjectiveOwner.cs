/*
 * Declares a callback an owner receives with the LevelObjective being destroyed.
 */
namespace JALTETOR
{
    public interface ILevelObjectiveOwner
    {
        void RaiseDestroy(LevelObjective objective);
    }
}
