using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public partial class HubMenuListItemUI : HubMenuScrollViewItemUI
	{
		[SerializeField] protected TMP_Text TitleText;
		[SerializeField] protected TMP_Text CostText;
		[SerializeField] protected Image ImageCostBackground;
		[SerializeField] protected GameObject IconCurrency;
		[SerializeField] protected GameObject IconKudosh;
		[SerializeField] protected GameObject IconNecessary;
		[SerializeField] protected GameObject IconPlaced;
		[SerializeField] protected GameObject IconLocked;
		[SerializeField] protected GameObject IconLockedBehindChallenges;
		[SerializeField] protected GameObject IconUnlocked;
		[SerializeField] protected GameObject IconFavouriteEmpty;
		[SerializeField] protected GameObject IconFavouriteFilled;
		[SerializeField] protected GameObject CustomisationAnchor;
		[SerializeField] protected GameObject CostPanel;
		[SerializeField] protected TooltipSpawner TooltipSpawner;
		[SerializeField] private TooltipSpawner HyperlinkTooltipSpawner;
		[SerializeField] private BELLENO.Core.Localisation.LocalisedString _locHyperlinkTooltip;
		[SerializeField] protected Image Icon;
		[SerializeField] protected UITab CustomisationTab;
		[SerializeField] protected Image CustomisationTabIcon;
		[SerializeField] protected Color ColorAfforable;
		[SerializeField] protected Color ColorUnafforable;
		[SerializeField] protected PingComponent[] Pings;
		[SerializeField] private Transform _rootContent;
		[SerializeField] protected Transform _rootHyperlink;
		[SerializeField] protected Sprite _modItemBackgroundSprite;

		private AsyncOperationHandle<Sprite> _iconAsyncOperationHandle;
		private FormatCurrencyHelper _costTextHelper;
		private AssetReferenceT<Sprite> _currentSpriteReference;

		private void Awake()
		{
			_costTextHelper = new FormatCurrencyHelper(CostText, false);
		}

		public override void Reset()
		{
			base.Reset();
			if (TitleText != null) TitleText.text = string.Empty;
			IconCurrency?.SetActive(false);
			IconKudosh?.SetActive(false);
			IconNecessary?.SetActive(false);
			IconPlaced?.SetActive(false);
			IconLocked?.SetActive(false);
			IconLockedBehindChallenges?.SetActive(false);
			IconUnlocked?.SetActive(false);
			IconFavouriteEmpty?.SetActive(false);
			IconFavouriteFilled?.SetActive(false);
			CustomisationAnchor?.SetActive(false);
			CustomisationTab?.gameObject?.SetActive(false);

			if (_iconAsyncOperationHandle.IsValid())
				_iconAsyncOperationHandle.Release();
			_currentSpriteReference = null;

			HideIcon();
		}

		protected void SetIcon(AssetReferenceT<Sprite> spriteReference, bool isModIcon = false)
		{
			if (spriteReference == null || !spriteReference.RuntimeKeyIsValid())
			{
				HideIcon();
				return;
			}

			// Early out if this is already set
			if (_currentSpriteReference != null && spriteReference.RuntimeKey == _currentSpriteReference.RuntimeKey)
				return;

			// Release old reference if need be
			if (_iconAsyncOperationHandle.IsValid())
				_iconAsyncOperationHandle.Release();

			// Update our reference
			_currentSpriteReference = spriteReference;

			// If the previous sprite is loaded (e.g if the item is already loaded in this list before)
			if (spriteReference.OperationHandle.IsValid())
			{
				var previous = spriteReference.OperationHandle.Convert<Sprite>();
				// wait for completion if need be, this should be quick as it was already loaded before
				if (!previous.IsDone)
					previous.WaitForCompletion();

				if (previous.IsValid() && previous.Status == AsyncOperationStatus.Succeeded)
				{
					Addressables.ResourceManager.Acquire(previous);
					_iconAsyncOperationHandle = previous;
					SetIcon(previous.Result);
					return;
				}

				spriteReference.ReleaseAsset();
			}

			// no asset loaded, load it again
			_iconAsyncOperationHandle = spriteReference.LoadAssetAsync();
			_iconAsyncOperationHandle.Completed += op => { SetIcon(op.Result); };
		}

		private void HideIcon()
		{
			if (Icon == null) return;
			Icon.gameObject.SetActive(false);
		}

		private void SetIcon(Sprite sprite)
		{
			// We've been released since, do not activate
			if (this == null || !this.gameObject.activeInHierarchy)
				return;

			if (Icon == null)
				return;

			Icon.gameObject.SetActive(true);
			Icon.sprite = sprite;
			Icon.preserveAspect = true;
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
			base.Refresh(dataIn);
			var item = dataIn as GameItemViewItem;

			SetIcon(item.Icon, item is ModItemViewItem);
			TitleText.text = item.Name.GetLocalisedString();
			_costTextHelper.FormatText((int)item.Cost);
			ImageCostBackground.color = item.Cost > userState.Player.CurrencyCount ? ColorUnafforable : ColorAfforable;

			// Currency
			IconCurrency.SetActive(item.Currency == Definitions.Currency.Credits);
			IconKudosh.SetActive(item.Currency == Definitions.Currency.PC);
			IconNecessary.SetActive(item.Currency == Definitions.Currency.ProgressionXP);

			RefreshButtonImage(item.ItemDefinition);
		}

		private void RefreshButtonImage(GameItemDefinition definition)
		{
			if (definition.IsAlwaysUnlocked)
			{
				var state = definition.IsEquiped(userState)
					? BuyButtonState.ListButton_Selected
					: BuyButtonState.ListButton_Unlocked;
				CostPanel.SetActive(false);
				SetButtonImage(state);
				Pings.TryDeactivatePing();
			}
			else if (definition.IsOwned(userState))
			{
				var state = definition.IsEquiped(userState)
					? BuyButtonState.ListButton_Selected
					: BuyButtonState.ListButton_Unlocked;
				CostPanel.SetActive(false);
				SetButtonImage(state);
			}
			else if (definition.IsPlaced(userState))
			{
				CostPanel.SetActive(false);
				SetButtonImage(BuyButtonState.ListButton_UnLocked_Placed);
				Pings.TryDeactivatePing();
			}
			else if (definition.IsLocked(userState))
			{
				var definitionItem = definition as GameItemDefinition;

				bool lockedBehindChallenge = definitionItem != null && definitionItem.LockedBehindChallenges(userState);
				CostPanel.SetActive(lockedBehindChallenge);

				SetButtonImage(lockedBehindChallenge
					? BuyButtonState.ListButton_UnLocked_BehindChallenge
					: BuyButtonState.ListButton_Locked
				);
			}
			else
			{
				CostPanel.SetActive(true);
				SetButtonImage(BuyButtonState.ListButton_Unlocked);
				Pings.TryActivatePing();
			}
		}

		/// <summary>
		/// Has to be protected/virtual for mods until C# 11 allows to use OnTooltipSpawned from a derived class. 
		/// So then it can be sealed here instead. 
		/// </summary>
		protected virtual void TooltipDataProvider(Tooltip tooltipIn)
		{
			if (tooltipIn == null) return;

			tooltipIn.Icon.gameObject.SetActive(false);
			tooltipIn.Timer.gameObject.SetActive(false);
			tooltipIn.AltText.gameObject.SetActive(false);
			var definition = (Data as GameItemViewItem)!.ItemDefinition as GameItemDefinition;
			tooltipIn.MainText.text = definition!.Name;
			tooltipIn.AltText.text = definition.DescriptionShort.GetLocalisedString();
		}

		protected void HyperlinkTooltipDataProvider(Tooltip tooltipIn)
		{
			if (tooltipIn == null) return;

			tooltipIn.Icon.gameObject.SetActive(false);
			tooltipIn.Timer.gameObject.SetActive(false);
			tooltipIn.AltText.gameObject.SetActive(false);
			tooltipIn.MainText.text = _locHyperlinkTooltip.GetLocalisedString();
		}

		public override void SetFavorite(bool favorite)
		{
			IconFavouriteEmpty?.SetActive(!favorite);
			IconFavouriteFilled?.SetActive(favorite);
#if DLC_ACTIVE
			(Data as GameItemViewItem).ItemDefinition.SetFavourite(userState, favorite);
#endif // DLC_ACTIVE
		}

		public void RefreshCustomisationTabSelectedStatus()
		{
			CustomisationTab?.gameObject?.SetActive(false);
			CustomisationTabIcon?.gameObject?.SetActive(false);

			var visualiserState = userState.GetState<VisualiserState>();

			if (visualiserState != null && CustomisationTab != null && CustomisationTabIcon != null)
			{
				var categoryAsEnumerator = visualiserState.VisualiserID;

				var audioChoiceData =
					QudsPopupMenu.m_ConfirmationDialog.GetAudioChoiceData(
						visualiserState.CurrentVisualiserInformation.Type);
				var customisationColor = audioChoiceData != null
					? audioChoiceData.m_HighlightColour
					: Color.white;

				CustomisationTabIcon.sprite =
					JALTETOR.CustomisationTabIcons.instance.customisationIconSprites[(int)categoryAsEnumerator];
				CustomisationTab.SelectedImageBorder.color = customisationColor;
				CustomisationTab.SelectedImageBurst.color = new Color(customisationColor.r, customisationColor.g,
					customisationColor.b, CustomisationTab.SelectedImageBurst.color.a);
				CustomisationTab.DeselectedImageBorder.color = customisationColor;
				CustomisationTab.DeselectedImageBurst.color = new Color(customisationColor.r, customisationColor.g,
					customisationColor.b, CustomisationTab.DeselectedImageBurst.color.a);

				var item = Data as GameItemViewItem;
				bool hasAnAssociatedVisualiser = item != null &&
				                                 !item.ItemDefinition.IsAlwaysUnlocked &&
				                                 DataState.Instance.GetCustomisation(item.ItemDefinition.Type) != null;

				Sprite sadSprite =
					JALTETOR.CustomisationTabIcons.instance.customisationIconSprites[JALTETOR.CustomisationTabIcons.instance.customisationIconSprites.Length - 1];

				CustomisationAnchor?.SetActive(hasAnAssociatedVisualiser);
				CustomisationTab?.gameObject?.SetActive(hasAnAssociatedVisualiser);
				CustomisationTabIcon?.gameObject?.SetActive(hasAnAssociatedVisualiser);
				CustomisationTabIcon.sprite = CustomisationTabIcon.sprite != null
					? CustomisationTabIcon.sprite
					: sadSprite;
			}
		}

		public void OnCustomisationTabClicked()
		{
			GameItemViewItem gameItem = Data as GameItemViewItem;

			if (gameItem != null)
			{
				HubState hubState = userState.GetState<HubState>();

				if (hubState != null)
				{
					hubState.Item.Value = gameItem.ItemDefinition;
				}
			}
		}
	}
}
