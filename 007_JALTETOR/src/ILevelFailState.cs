/*
 * Declares fail-state tracking through HasFailed, a save and load round trip via
 * ILevelFailStateSaveData, a scenario restart and destroy.
 */
namespace JALTETOR
{
    public interface ILevelFailState
    {
        bool HasFailed { get; }

        void Destroy();
        
        ILevelFailStateSaveData Save();
        
        void Load(ILevelFailStateSaveData saveData);
        
        void StartScenarioFromBeginning();
    }
}
