using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An activity that gives its own start position in the world instead of its definition's.
    /// </summary>
    public interface IActivityWorldStartPosition
    {
        Vector3 WorldStartPosition { get; }
    }
}
