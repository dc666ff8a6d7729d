/*
 * Groups extension methods for materials, a disposable helper that empties a list, and Math
 * helpers over Rect-style Vector4 values. The material checks return false, EnableKeyword leaves
 * the material unchanged, and each Math helper returns the default value of its return type.
 */
using UnityEngine;

namespace BELLENO.Core.UI.SoftMasking
{
    public static class SoftMaskUtils
    {
        public static bool SupportsSoftMask(this Material material)
        {
            return false;
        }

        public static bool HasDefaultUIShader(this Material material)
        {
            return false;
        }

        public static void EnableKeyword(this Material material, string keyword, bool enabled)
        {
        }

        /// <summary>
        /// Intended for a using statement: Dispose clears the wrapped list when the block exits, so
        /// a shared list is emptied even if the block throws.
        /// </summary>
        public struct ClearListAtExit<T> : System.IDisposable
        {
            private readonly System.Collections.Generic.List<T> _list;

            /// <summary>
            /// The list must not be null, since Dispose calls Clear on it.
            /// </summary>
            public ClearListAtExit(System.Collections.Generic.List<T> list)
            {
                _list = list;
            }

            public void Dispose()
            {
                _list.Clear();
            }
        }

        public static class Math
        {
            public static Vector4 ToVector(Rect r)
            {
                return default;
            }

            public static Vector4 Div(Vector4 v, Vector2 s)
            {
                return default;
            }

            public static Vector2 Div(Vector2 v, Vector2 s)
            {
                return default;
            }

            public static Vector4 Mul(Vector4 v, Vector2 s)
            {
                return default;
            }

            public static Vector2 Size(Vector4 r)
            {
                return default;
            }

            public static Vector4 ApplyBorder(Vector4 v, Vector4 b)
            {
                return default;
            }

            public static Vector2 Min(Vector4 r)
            {
                return default;
            }

            public static Vector2 Max(Vector4 r)
            {
                return default;
            }

            public static Vector2 Remap(Vector2 c, Vector4 from, Vector4 to)
            {
                return default;
            }

            public static bool Inside(Vector2 v, Vector4 r)
            {
                return false;
            }
        }
    }
}
