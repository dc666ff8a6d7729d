namespace JALTETOR
{
    /// <summary>
    /// A point on an extendable game item where the player grabs it to extend it.
    /// </summary>
    public class GrabPointComponent : UnityEngine.MonoBehaviour
    {
    }
}
