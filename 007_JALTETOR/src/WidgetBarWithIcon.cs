/*
 * Extends the bar with an icon and an icon background. The Set and SetWithTooltip overloads assign
 * the icon sprite and then delegate to the base bar. SetIcon loads an addressable sprite into the
 * icon through a handle that Destroy resets. SetEnabled adds a swap of both images to a disabled
 * material on top of the base scaling. Get and Refresh use this class's own typed callback.
 */
using System;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	//? bar with icon widget
	public class WidgetBarWithIcon : WidgetBar
	{
		[SerializeField] private Image _imageIcon;
		[SerializeField] private Image _imageIconBG;
		[SerializeField] private Material _materialDisabled;

		Action<WidgetBarWithIcon> _func;
		SpriteAsyncOperationHandle _iconOperationHandle;

		public void Set(float value, Sprite icon, bool bForceReset = false)
		{
			// The sprite is assigned even when the base Set drops the value because the object is
			// inactive.
			_imageIcon.sprite = icon;
			Set(value, bForceReset);
		}

		public void SetWithTooltip(float value, Sprite icon, string tooltip, bool bForceReset = false)
		{
			_imageIcon.sprite = icon;
			SetWithTooltip(value, tooltip, bForceReset);
		}

		public void SetWithTooltip(float value, Sprite icon, LocalisedString tooltip, bool bForceReset = false)
		{
			_imageIcon.sprite = icon;
			SetWithTooltip(value, tooltip, bForceReset);
		}

		public void Get(Action<WidgetBarWithIcon> func)
		{
			_func = func;

			Refresh();
		}

		public override void Refresh()
		{
			if(_func != null)
				_func(this);
		}

		public override void Destroy()
		{
			base.Destroy();

			// Resetting with no asset lets go of any icon loaded through SetIcon.
			_iconOperationHandle.Reset(_imageIcon, null);
			_func = null;
		}

		public override void SetEnabled(bool enable)
		{
			base.SetEnabled(enable);

			// A null material returns both images to Unity's default UI material.
			_imageIconBG.material = enable ? null : _materialDisabled;
			_imageIcon.material = enable ? null : _materialDisabled;
		}

		public void SetIcon(AssetReferenceAtlasedSprite icon)
		{
			_iconOperationHandle.Reset(_imageIcon, icon);
		}

		/// <summary> Bar value as a percentage, e.g. 75 fills three quarters. </summary>
		public short Value
		{
			// Values above 100 are clamped to a full bar by Set.
			set => Set(value / 100f);
		}
	}
}
