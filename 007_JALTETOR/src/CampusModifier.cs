using System;
using I2.Loc;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Each Remove call must undo its matching Apply on the same student.
    /// </summary>
    [Serializable]
    public abstract class CampusModifier
    {
        public abstract void Apply(StudentInstance student);
        public abstract void Remove(StudentInstance student);

        /// <summary>
        /// A copy of this modifier, so the serialised one is never changed by its use.
        /// </summary>
        public CampusModifier ToImutable() => (CampusModifier)MemberwiseClone();
    }
}
