using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A point of interest placed in the world: where it is, which way it faces, and its type.
    /// </summary>
    public struct PathPointOfInterest
    {
        public Vector3 _point;
        public Quaternion _rot;
        public int _type;

        public int getType() => _type;
    }
}
