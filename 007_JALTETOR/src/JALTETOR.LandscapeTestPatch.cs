/*
 * Static helper exposing Spawn and a private BuildPatch that takes a Mesh and a size.
 */
using UnityEngine;

namespace JALTETOR
{
    public static class LandscapeTestPatch
    {
        public static void Spawn()
        {
        }

        private static void BuildPatch(Mesh mesh, Vector2 size)
        {
        }
    }
}
