/*
 * Scroll-list row for one marketing campaign, or for the placeholder row whose data has no
 * campaign. Refresh sets the status icons, the name and the text colour from the row's
 * MarketingCampaignData, and starts loading the campaign's icon asynchronously. The load handle is
 * kept so it can be released when the row is refreshed again or destroyed.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class MarketingMenuCampaignItem : ScrollViewItem
	{
		public UIButton Button
		{
			get
			{
				return this._button;
			}
		}

		/// <summary>
		/// Navigation focuses the same button that Button exposes.
		/// </summary>
		public override UINavigationFocus NavigationFocus
		{
			get
			{
				return this._button;
			}
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
			base.Refresh(dataIn);
			this._button.Set();
			// A null campaign marks the placeholder row: the active icon is shown and the repeat
			// icon is hidden.
			if ((this.Data as MarketingCampaignData).Campaign == null)
			{
				if (!this._rootIconActive.gameObject.activeSelf)
				{
					this._rootIconActive.gameObject.SetActive(true);
				}
				bool activeSelf4 = this._rootIconRepeat.gameObject.activeSelf;
				if (activeSelf4)
				{
					this._rootIconRepeat.gameObject.SetActive(false);
				}
			}
			else
			{
				bool activeSelf5 = this._rootIconActive.gameObject.activeSelf;
				if (activeSelf5)
				{
					this._rootIconActive.gameObject.SetActive(false);
				}
				// The repeat icon is shown only for a repeating campaign that is not the selected
				// one.
				if ((this.Data as MarketingCampaignData).Campaign.RepeatBatch && !(this.Data as MarketingCampaignData).IsSelected)
				{
					if (!this._rootIconRepeat.gameObject.activeSelf)
					{
						this._rootIconRepeat.gameObject.SetActive(true);
					}
				}
				else
				{
					bool activeSelf3 = this._rootIconRepeat.gameObject.activeSelf;
					if (activeSelf3)
					{
						this._rootIconRepeat.gameObject.SetActive(false);
					}
				}
			}
			if ((this.Data as MarketingCampaignData).Campaign == null)
			{
				this._icon.enabled = false;
				this._textName.text = HubMenuListSortFilterDataHelper.AreNoCampaignRunningText;
				this._button.SetTextColours(this._colorButtonTextSelected);
			}
			else
			{
				this._icon.enabled = true;
				// The previous icon load is released before a new one starts. The icon comes from
				// the first reward detail, so RewardDetails must not be empty.
				this._iconOperationHandle.Release();
				this._iconOperationHandle = new SpriteAsyncOperationHandle((this.Data as MarketingCampaignData).Campaign.Definition.RewardDetails[0].Icon, this._icon);
				this._textName.text = HubMenuListSortFilterDataHelper.GetLocalisedProjectName(LocalisationStrings.Track.marketing, (this.Data as MarketingCampaignData).Campaign, (this.Data as MarketingCampaignData).Campaign.Level);
				// Colour priority is selected first; running and inactive rows both get the locked
				// colour, and the rest get the normal colour.
				bool isSelected = (this.Data as MarketingCampaignData).IsSelected;
				if (isSelected)
				{
					this._button.SetTextColours(this._colorButtonTextSelected);
				}
				else
				{
					bool isRunning = (this.Data as MarketingCampaignData).IsRunning;
					if (isRunning)
					{
						this._button.SetTextColours(this._colorButtonTextLocked);
					}
					else
					{
						if (!(this.Data as MarketingCampaignData).IsActive)
						{
							this._button.SetTextColours(this._colorButtonTextLocked);
						}
						else
						{
							this._button.SetTextColours(this._colorButtonTextNormal);
						}
					}
				}
			}
			// Every row stays pressable, locked ones included.
			this._button.interactable = true;
		}

		private void OnDestroy()
		{
			// Only a handle that is still valid is released here.
			if (this._iconOperationHandle.IsValid())
			{
				this._iconOperationHandle.Release();
			}
		}

		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private TMPro.TMP_Text _textName;

		[SerializeField]
		private Transform _rootIconActive;

		[SerializeField]
		private Transform _rootIconRepeat;

		[SerializeField]
		private Color _colorButtonTextNormal;

		[SerializeField]
		private Color _colorButtonTextSelected;

		[SerializeField]
		private Color _colorButtonTextLocked;

		private SpriteAsyncOperationHandle _iconOperationHandle;
	}
}
