using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Progress bar of an objective task.
    /// </summary>
    public class ObjectiveTaskProgressBar : MonoBehaviour
    {
    }
}
