/*
 * Serializable wrapper around an int whose equality and hash depend only on that int, with
 * Regenerate assigning a random new value.
 */
namespace JALTETOR
{
    using System;
    using UnityEngine;
    using Random = UnityEngine.Random;

    [Serializable]
    public sealed class DataID
    {
        [SerializeField]
        public int ID;

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is DataID other && Equals(other);
        }

        private bool Equals(DataID other)
        {
            return other != null && ID == other.ID;
        }

        public override int GetHashCode()
        {
            return ID;
        }

        public void Regenerate()
        {
            // Unity's integer Range excludes its upper bound, so int.MaxValue is never produced.
            ID = Random.Range(int.MinValue, int.MaxValue);
        }

        public override string ToString()
        {
            return ID.ToString();
        }
    }
}
