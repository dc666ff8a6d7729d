/*
 * Stores a serialized Vector4 coefficient array and exposes seven entries as properties named
 * after the shader's SH values, each read through GetCoefficient with two integer arguments.
 */
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace BELLENO.Core {
	public partial class SphericalHarmonicsCoefficients : ScriptableObjectWithID {
		[SerializeField] private Vector4[] _coefficients;

		public Vector4 SHAr => GetCoefficient(1, 0); // _SHAr
		public Vector4 SHAg => GetCoefficient(1, 1); // _SHAg
		public Vector4 SHAb => GetCoefficient(1, 2); // _SHAb
		public Vector4 SHBr => GetCoefficient(2, 0); // _SHBr
		public Vector4 SHBg => GetCoefficient(2, 1); // _SHBg
		public Vector4 SHBb => GetCoefficient(2, 2); // _SHBb
		public Vector4 SHCa => GetCoefficient(2, 3); // _SHCa

		public void Generate(Cubemap cubemap) { }
	}
}
