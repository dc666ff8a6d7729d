/*
 * Refreshes a resignation countdown label on each OnUpdate by converting the emitter's resign
 * timer from seconds to rounded minutes, so 600 s reads "10m".
 */
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
	public class StatusIconStaffResignation : StatusIcon, IStatusIconUpdate
	{
		[SerializeField] private TMP_Text _textCounter = null;

		public void OnUpdate()
		{
			var selfStudy = Emitter as EmitStaffResignation;
			_textCounter.text = string.Format("{0}m", Mathf.RoundToInt(selfStudy.resignTimer / 60.0f));
		}
	}
}
