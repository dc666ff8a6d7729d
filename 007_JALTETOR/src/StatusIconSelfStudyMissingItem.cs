/*
 * Shows how long a self-study item has been missing, as whole minutes in a counter refreshed on
 * each OnUpdate; the icon never reports a timeout.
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
	public class StatusIconSelfStudyMissingItem : StatusIcon, IStatusIconUpdate
	{
		[SerializeField] private Image _icon = null;
		[SerializeField] private TMP_Text _textCounter = null;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		public void OnUpdate()
		{
			var selfStudy = Emitter as EmitSelfStudyMissingItem;
			// Requires an EmitSelfStudyMissingItem emitter; a timer of 130 s shows "2m".
			_textCounter.text = string.Format("{0}m", Mathf.RoundToInt(selfStudy.losingItemTimer / 60.0f));
		}
		
		public override bool HasTimedOut()
		{
			return false;
		}

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
