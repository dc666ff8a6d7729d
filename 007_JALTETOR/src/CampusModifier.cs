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
    }
}
