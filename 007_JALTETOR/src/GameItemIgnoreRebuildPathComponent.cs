using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Marks an item whose bounds skip the check for solids ignored by the navigation mesh.
    /// </summary>
    public class GameItemIgnoreRebuildPathComponent : MonoBehaviour
    {
    }
}
