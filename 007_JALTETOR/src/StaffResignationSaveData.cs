/*
 * Saved resignation state: current and previous states, countdown and resigned flag.
 */
namespace JALTETOR;

public struct StaffResignationSaveData
{
    public EResignationState CurrentState;

    public EResignationState PreviousState;

    public float Countdown;

    public bool Resigned;
}
