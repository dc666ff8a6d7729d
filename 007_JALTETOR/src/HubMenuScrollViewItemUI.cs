using I2.Loc;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// Base for hub scroll-list rows with favourite add and remove buttons; subclasses define how
	/// favourite state is shown.
	/// </summary>
	public abstract class HubMenuScrollViewItemUI : ScrollViewItem
	{
		public override UINavigationFocus NavigationFocus
		{
			get
			{
				return null;
			}
		}

		public abstract void SetFavorite(bool favorite);

		/// <summary>
		/// True while this row has the list's focus; it then shows the button's highlight.
		/// </summary>
		public bool IsFocused { get; private set; }

		public virtual void SetIsFocused(bool focused)
		{
			IsFocused = focused;
			if (Button != null)
			{
				if (focused)
					Button.Highlight();
				else
					Button.Unhighlight();
			}
		}

		protected static void SetIconVisible(GameObject icon, bool visible)
		{
			// Activation is only changed when it differs, so repeated calls do not toggle the
			// object again; a null icon is ignored.
			if (icon != null && icon.activeSelf != visible)
			{
				icon.SetActive(visible);
			}
		}

		/// <summary>
		/// Starts loading the sprite into the icon; the handle of the previous load is released by
		/// the new one.
		/// </summary>
		protected static void QueueIconUpdate(ref SpriteAsyncOperationHandle iconOperationHandle, UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite sprite, Image icon)
		{
			iconOperationHandle = icon.LoadSpriteAsync(sprite, iconOperationHandle);
		}

		public UIButton Button;

		public UIButton ButtonFavouriteAdd;

		public UIButton ButtonFavouriteRemove;
	}
}
