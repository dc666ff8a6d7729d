using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Packs value types into the Vector4 slots that shader constants are uploaded in.
    /// </summary>
    public static class ValueTypeUtils
    {
        /// <summary>
        /// The first four floats of the struct, read as one Vector4.
        /// </summary>
        public static Vector4 StructToVector4<T>(T value) where T : struct
        {
            return System.Runtime.CompilerServices.Unsafe.As<T, Vector4>(ref value);
        }

        /// <summary>
        /// The spherical-harmonics constant at the given slot, in shader order: SHAr, SHAg, SHAb,
        /// SHBr, SHBg, SHBb, SHC.
        /// </summary>
        public static Vector4 MatrixColumnToVector4(SphericalHarmonicsCoefficients coefficients, int column)
        {
            switch (column)
            {
                case 0: return coefficients.SHAr;
                case 1: return coefficients.SHAg;
                case 2: return coefficients.SHAb;
                case 3: return coefficients.SHBr;
                case 4: return coefficients.SHBg;
                case 5: return coefficients.SHBb;
                case 6: return coefficients.SHCa;
                default: throw new System.ArgumentOutOfRangeException(nameof(column));
            }
        }
    }
}
