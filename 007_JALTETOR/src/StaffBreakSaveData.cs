/*
 * Per-staff break record keyed by StaffID, holding break flags, break start and end times, and
 * player request flags.
 */
namespace JALTETOR;

public struct StaffBreakSaveData
{
    public int StaffID;

    public bool OnBreak;

    public bool Request;

    public float TimeBreakStarted;

    public float TimeBreakEnded;

    public bool PlayerRequestWork;

    public bool PlayerRequestBreak;
}
