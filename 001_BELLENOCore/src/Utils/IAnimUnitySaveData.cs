namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Saved playback state of a Unity animation component.
    /// </summary>
    public interface IAnimUnitySaveData
    {
    }
}
