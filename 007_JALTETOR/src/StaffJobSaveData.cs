namespace JALTETOR;

/// <summary>
/// A class, so a saved job can be null, unlike the struct records around it.
/// </summary>
public class StaffJobSaveData
{
    /// <summary>
    /// Runtime type name of the saved job.
    /// </summary>
    public string JobType;

    public int ID;

    public int DefinitionID;

    public int ItemID;

    public int RoomID;

    public int VisitorID;

    public int StaffID;

    public int StaffDropID;

    public int LastStaffID;
}
