/*
 * Adds a fill bar to status icons; SetFill writes straight to the image's fillAmount, which Unity
 * clamps to the range 0 to 1.
 */
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR
{
	public class StatusIconWithFill : StatusIcon
	{
		private const float ProgressMinChangeForEffect = 0.005f;
		[SerializeField] private Image _fill = null;

		protected void SetFill(float amount)
		{
			_fill.fillAmount = amount;
		}
	}
}
