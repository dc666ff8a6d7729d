namespace JALTETOR
{
    /// <summary>
    /// The system of a zone whose staff keep its storage.
    /// </summary>
    public class StorageSystem
    {
    }
}
