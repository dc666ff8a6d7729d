using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A procedurally built visual that gives its own collision bounds in place of its mesh's.
    /// </summary>
    public interface IProceduralVisualBounds
    {
        Bounds GetCollisionBounds(Bounds meshBounds);
    }
}
