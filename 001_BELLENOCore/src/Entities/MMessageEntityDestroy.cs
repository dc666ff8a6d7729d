namespace BELLENO.Core.Entities
{
    /// <summary>
    /// The message that asks the owner of a managed object to destroy it.
    /// </summary>
    public struct MMessageEntityDestroy
    {
    }
}
