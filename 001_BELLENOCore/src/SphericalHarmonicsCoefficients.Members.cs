using UnityEngine;

namespace BELLENO.Core {
	public partial class SphericalHarmonicsCoefficients {
		/// <summary>
		/// The coefficient of a band (1 or 2) and a channel, stored band by band, three channels
		/// to band 1 and four to band 2: band 1 channel 0 is the first, band 2 channel 3 the
		/// seventh. Zero when the asset holds fewer coefficients.
		/// </summary>
		private Vector4 GetCoefficient(int band, int channel) {
			int index = (band - 1) * 3 + channel;
			return _coefficients != null && index >= 0 && index < _coefficients.Length ? _coefficients[index] : Vector4.zero;
		}
	}
}
