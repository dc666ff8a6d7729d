namespace JALTETOR
{
    /// <summary>
    /// The bounds visual shown over a game item while it is edited.
    /// </summary>
    public class GameItemEditVisual : UnityEngine.MonoBehaviour
    {
    }
}
