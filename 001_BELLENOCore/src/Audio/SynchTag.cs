using UnityEngine;

namespace BELLENO.Core.Audio
{
    /// <summary>
    /// Marks an object whose sounds play in sync: an emitter played from the object or one of its
    /// children is assigned the tag.
    /// </summary>
    public class SynchTag : MonoBehaviour
    {
    }
}
