/*
 * Icon component that refers to an image, a tooltip spawner, three tooltip prefabs and a
 * navigation focus. Set takes an Award with a completion flag, and Unity runs OnDestroy when the
 * object is destroyed.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenIcon :
MonoBehaviour
	{
		public UINavigationFocus NavFocus
		{
			get
			{
				return default(UINavigationFocus);
			}
		}

		[SerializeField]
		private UnityEngine.UI.Image _icon;

		[SerializeField]
		private TooltipSpawner _tooltip;

		/// <summary>
		/// Two prefabs of type AwardTooltip and one of type AwardFailedTooltip are assigned
		/// separately in the Inspector.
		/// </summary>
		[SerializeField]
		private AwardTooltip _prefabTooltipCampus;

		[SerializeField]
		private AwardTooltip _prefabTooltipCharacter;

		[SerializeField]
		private AwardFailedTooltip _prefabTooltipFailed;

		[SerializeField]
		private UINavigationFocus _navFocus;

		/// <summary>
		/// Public rather than serialized-private, so other code can read or overwrite it directly.
		/// </summary>
		public bool IsComplete;

		private SpriteAsyncOperationHandle _iconOperationHandle;

		public void Set(Award award, bool complete)
		{
		}

		private void OnDestroy()
		{
		}
	}
}
