namespace JALTETOR
{
    /// <summary>
    /// The rules of building on the campus, shared by the build cursor modes.
    /// </summary>
    public class BuildLogic
    {
    }
}
