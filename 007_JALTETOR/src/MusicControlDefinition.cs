using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A music control that the music manager applies on a game event.
    /// </summary>
    public class MusicControlDefinition : ScriptableObjectWithID
    {
    }
}
