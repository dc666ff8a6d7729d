namespace JALTETOR
{
    /// <summary>
    /// Marks the save data of a level fail state (ILevelFailState.Save and Load).
    /// </summary>
    public interface ILevelFailStateSaveData
    {
    }
}
