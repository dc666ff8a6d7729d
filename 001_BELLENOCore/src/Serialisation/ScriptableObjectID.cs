/*
 * An ID counts as null when it equals its type's default value, for both the int and long
 * overloads.
 */
using UnityEngine;

namespace BELLENO.Core.Serialisation
{
    public static class ScriptableObjectID
    {
        public static bool IsNull(int id)
        {
            return id == default;
        }

        public static bool IsNull(long id)
        {
            return id == default;
        }
    }
}
