namespace JALTETOR
{
    /// <summary>
    /// One row of the level editor's plot list.
    /// </summary>
    public class LevelEditorUIPlotListItem : UnityEngine.MonoBehaviour
    {
    }
}
