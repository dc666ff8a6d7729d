using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings for how characters choose activities.
    /// </summary>
    public class ActivitySelectionConfig : ScriptableObjectWithID
    {
    }
}
