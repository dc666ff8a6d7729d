namespace JALTETOR
{
    /// <summary>
    /// Marks the save data of an animation component.
    /// </summary>
    public interface IAnimComponentSaveData
    {
    }
}
