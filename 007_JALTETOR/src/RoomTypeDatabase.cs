using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All room types.
    /// </summary>
    public class RoomTypeDatabase : DefinitionDatabase<RoomType>
    {
    }
}
