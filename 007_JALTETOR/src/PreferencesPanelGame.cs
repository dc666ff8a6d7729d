using TMPro;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	// Token: 0x02001BD6 RID: 7126
	public class PreferencesPanelGame : PreferencesPanel
	{
		// Token: 0x060088B6 RID: 34998 RVA: 0x0009E30E0 File Offset: 0x0009E1AE0
		public override void Show(UINavigableElement root)
		{
		}

		// Token: 0x060088B7 RID: 34999 RVA: 0x0009E45D0 File Offset: 0x0009E2FD0
		private void OnDestroy()
		{
		}

		// Token: 0x060088B8 RID: 35000 RVA: 0x0009E45F0 File Offset: 0x0009E2FF0
		public override void Hide()
		{
		}

		// Token: 0x060088B9 RID: 35001 RVA: 0x0009E5580 File Offset: 0x0009E3F80
		public override void ResetToDefaults()
		{
		}

		// Token: 0x060088BA RID: 35002 RVA: 0x0009E5BC0 File Offset: 0x0009E45C0
		private void SyncToCurrentSettings()
		{
		}

		// Token: 0x060088BB RID: 35003 RVA: 0x0009E6140 File Offset: 0x0009E4B40
		private void SyncLanguageOptionsToCurrentSettings()
		{
		}

		// Token: 0x060088BC RID: 35004 RVA: 0x0009E6420 File Offset: 0x0009E4E20
		private void CloseAnyExpandedDropdowns()
		{
		}

		// Token: 0x060088BD RID: 35005 RVA: 0x0009E6560 File Offset: 0x0009E4F60
		private void RefreshDropdownOptions()
		{
		}

		// Token: 0x060088BE RID: 35006 RVA: 0x0009E7B70 File Offset: 0x0009E6570
		private int MatchDropDownIDToValue(int ID, ref TMP_Dropdown dropDown)
		{
			// This returns 0 for every ID and every dropdown. The ref parameter is never
			// reassigned, so the caller's dropdown field still points to the same object
			// afterwards.
			return default;
		}

		// Token: 0x060088BF RID: 35007 RVA: 0x0009E7D50 File Offset: 0x0009E6750
		private int MatchDropDownValueToID(int value, ref TMP_Dropdown dropDown)
		{
			// This returns 0 for any value, whatever options the dropdown holds. It does not check
			// the value against the dropdown's option count, and it never replaces the ref
			// dropdown.
			return default;
		}

		// Token: 0x060088C0 RID: 35008 RVA: 0x0009E7F60 File Offset: 0x0009E6960
		private void LogLevelDropdownChanged(int value)
		{
		}

		// Token: 0x060088C1 RID: 35009 RVA: 0x0009E7FD0 File Offset: 0x0009E69D0
		private void DisableCameraShakeChanged(bool disable)
		{
		}

		// Token: 0x060088C2 RID: 35010 RVA: 0x0009E8030 File Offset: 0x0009E6A30
		private void IgnoreCharacterLimitsChanged(bool ignore)
		{
		}

		// Token: 0x060088C3 RID: 35011 RVA: 0x0009E8090 File Offset: 0x0009E6A90
		private void SubtitlesOnChanged(bool on)
		{
		}

		// Token: 0x060088C4 RID: 35012 RVA: 0x0009E80F0 File Offset: 0x0009E6AF0
		private void ColorBlindEnabledChanged(bool on)
		{
		}

		// Token: 0x060088C5 RID: 35013 RVA: 0x0009E8150 File Offset: 0x0009E6B50
		private void OnlineVisibilityChanged(bool on)
		{
		}

		// Token: 0x060088C6 RID: 35014 RVA: 0x0009E81B0 File Offset: 0x0009E6BB0
		private void HideSeasonalContentChanged(bool on)
		{
		}

		// Token: 0x060088C7 RID: 35015 RVA: 0x0009E8210 File Offset: 0x0009E6C10
		private void UIScalingChanged(int value)
		{
		}

		// Token: 0x060088C8 RID: 35016 RVA: 0x0009E82C0 File Offset: 0x0009E6CC0
		private void AutoSaveFrequencyChanged(int value)
		{
		}

		// Token: 0x060088C9 RID: 35017 RVA: 0x0009E8320 File Offset: 0x0009E6D20
		private void CareerSaveFrequencyChanged(int value)
		{
		}

		// Token: 0x060088CA RID: 35018 RVA: 0x0009E8380 File Offset: 0x0009E6D80
		private void AdjustSafeArea()
		{
		}

		// Token: 0x060088CB RID: 35019 RVA: 0x0009E83A0 File Offset: 0x0009E6DA0
		private void LanguageChanged(int value)
		{
		}

		// Token: 0x060088CC RID: 35020 RVA: 0x0009E8680 File Offset: 0x0009E7080
		private void AudioLanguageChanged(int value)
		{
		}

		// Token: 0x060088CD RID: 35021 RVA: 0x0009E86F0 File Offset: 0x0009E70F0
		private void AdvisorFilterChanged(int value)
		{
		}

		// Token: 0x060088CE RID: 35022 RVA: 0x0009E8750 File Offset: 0x0009E7150
		private void StatusIconFilterChanged(int value)
		{
		}

		// Token: 0x060088CF RID: 35023 RVA: 0x0009E87B0 File Offset: 0x0009E71B0
		private void OnLocalize()
		{
		}

		// Token: 0x060088D0 RID: 35024 RVA: 0x0009E8850 File Offset: 0x0009E7250
		private void ShowHidePlatformSettings()
		{
		}

		// Token: 0x060088D1 RID: 35025 RVA: 0x007E2F20 File Offset: 0x007E1920
		public static bool AllowIgnoreCharacterLimits()
		{
			// This always returns false. Any code that decides whether to allow ignoring character
			// limits based on it will always get the "not allowed" answer.
			return default;
		}

		// Token: 0x060088D2 RID: 35026 RVA: 0x0009E8900 File Offset: 0x0009E7300
		private string GetIgnoreCharacterLimitsTooltipText()
		{
			// This returns null for a string. Anything that shows or concatenates this tooltip
			// text has to accept a null value rather than an empty string.
			return default;
		}

		// Token: 0x040082A8 RID: 33448
		[SerializeField]
		private PreferencesMenu _preferencesMenu;

		// Token: 0x040082A9 RID: 33449
		[SerializeField]
		private GraphicRaycaster _scrollViewGraphicRaycaster;

		// Token: 0x040082AA RID: 33450
		[SerializeField]
		private GameObject _logLevelRootGameObject;

		// Token: 0x040082AB RID: 33451
		[SerializeField]
		private TMP_Dropdown _logLevelDropdown;

		// Token: 0x040082AC RID: 33452
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleDisableCameraShake;

		// Token: 0x040082AD RID: 33453
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleIgnoreCharacterLimits;

		// Token: 0x040082AE RID: 33454
		[SerializeField]
		private TooltipSpawner _tooltipSpawnerIgnoreCharacterLimits;

		// Token: 0x040082AF RID: 33455
		[SerializeField]
		private TMP_Dropdown _autoSaveFrequencyDropdown;

		// Token: 0x040082B0 RID: 33456
		[SerializeField]
		private TMP_Dropdown _careerSaveFrequencyDropdown;

		// Token: 0x040082B1 RID: 33457
		[SerializeField]
		private TMP_Dropdown _languageDropdown;

		// Token: 0x040082B2 RID: 33458
		[SerializeField]
		private TMP_Dropdown _audioLanguageDropdown;

		// Token: 0x040082B3 RID: 33459
		[SerializeField]
		private TMP_Dropdown _advsiorFilterDropdown;

		// Token: 0x040082B4 RID: 33460
		[SerializeField]
		private TMP_Dropdown _statusIconFilterDropdown;

		// Token: 0x040082B5 RID: 33461
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleSubtitlesOn;

		// Token: 0x040082B6 RID: 33462
		[SerializeField]
		private GameObject _colorBlindRoot;

		// Token: 0x040082B7 RID: 33463
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleColorBlindEnabled;

		// Token: 0x040082B8 RID: 33464
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleOnlineVisibilityEnabled;

		// Token: 0x040082B9 RID: 33465
		[SerializeField]
		private WidgetToggleSliderStandalone _toggleHideSeasonalContentEnabled;

		// Token: 0x040082BA RID: 33466
		[SerializeField]
		private GameObject _uiSliderRoot;

		// Token: 0x040082BB RID: 33467
		[SerializeField]
		private TMP_Dropdown _uiScaleDropdown;

		// Token: 0x040082BC RID: 33468
		[SerializeField]
		private UIButton _adjustSafeAreaButton;

		// Token: 0x040082BD RID: 33469
		[SerializeField]
		private GameObject _adjustSafeAreaGameObject;

		// Token: 0x040082BE RID: 33470
		[SerializeField]
		private GameObject _careerAutoSaveContainer;

		// Token: 0x040082BF RID: 33471
		[SerializeField]
		private LocalisedString _logLevel_Verbose;

		// Token: 0x040082C0 RID: 33472
		[SerializeField]
		private LocalisedString _logLevel_Debug;

		// Token: 0x040082C1 RID: 33473
		[SerializeField]
		private LocalisedString _logLevel_Information;

		// Token: 0x040082C2 RID: 33474
		[SerializeField]
		private LocalisedString _logLevel_Warning;

		// Token: 0x040082C3 RID: 33475
		[SerializeField]
		private LocalisedString _logLevel_Error;

		// Token: 0x040082C4 RID: 33476
		[SerializeField]
		private LocalisedString _levelAutoSaveFrequency_EveryMonth;

		// Token: 0x040082C5 RID: 33477
		[SerializeField]
		private LocalisedString _levelAutoSaveFrequency_Every3Months;

		// Token: 0x040082C6 RID: 33478
		[SerializeField]
		private LocalisedString _levelAutoSaveFrequency_Every6Months;

		// Token: 0x040082C7 RID: 33479
		[SerializeField]
		private LocalisedString _levelAutoSaveFrequency_EveryYear;

		// Token: 0x040082C8 RID: 33480
		[SerializeField]
		private LocalisedString _levelAutoSaveFrequency_Disabled;

		// Token: 0x040082C9 RID: 33481
		[SerializeField]
		private LocalisedString _careerAutoSaveFrequency_EveryChange;

		// Token: 0x040082CA RID: 33482
		[SerializeField]
		private LocalisedString _careerAutoSaveFrequency_MostChanges;

		// Token: 0x040082CB RID: 33483
		[SerializeField]
		private LocalisedString _careerAutoSaveFrequency_ImportantChangesOnly;

		// Token: 0x040082CC RID: 33484
		[SerializeField]
		private LocalisedString _langauge_English;

		// Token: 0x040082CD RID: 33485
		[SerializeField]
		private LocalisedString _langauge_French;

		// Token: 0x040082CE RID: 33486
		[SerializeField]
		private LocalisedString _langauge_Italian;

		// Token: 0x040082CF RID: 33487
		[SerializeField]
		private LocalisedString _langauge_German;

		// Token: 0x040082D0 RID: 33488
		[SerializeField]
		private LocalisedString _langauge_Spanish;

		// Token: 0x040082D1 RID: 33489
		[SerializeField]
		private LocalisedString _langauge_Polish;

		// Token: 0x040082D2 RID: 33490
		[SerializeField]
		private LocalisedString _langauge_SimplifiedChinese;

		// Token: 0x040082D3 RID: 33491
		[SerializeField]
		private LocalisedString _langauge_TraditionalChinese;

		// Token: 0x040082D4 RID: 33492
		[SerializeField]
		private LocalisedString _langauge_Korean;

		// Token: 0x040082D5 RID: 33493
		[SerializeField]
		private LocalisedString _langauge_BrazilianPortuguese;

		// Token: 0x040082D6 RID: 33494
		[SerializeField]
		private LocalisedString _langauge_Turkish;

		// Token: 0x040082D7 RID: 33495
		[SerializeField]
		private LocalisedString _language_Japanese;

		// Token: 0x040082D8 RID: 33496
		[SerializeField]
		private LocalisedString _audioLanguage_English;

		// Token: 0x040082D9 RID: 33497
		[SerializeField]
		private LocalisedString _audioLanguage_German;

		// Token: 0x040082DA RID: 33498
		[SerializeField]
		private LocalisedString _audioLanguage_Mandarin;

		// Token: 0x040082DB RID: 33499
		[SerializeField]
		private LocalisedString _advisorFilter_ShowAll;

		// Token: 0x040082DC RID: 33500
		[SerializeField]
		private LocalisedString _advisorFilter_HideLowPriority;

		// Token: 0x040082DD RID: 33501
		[SerializeField]
		private LocalisedString _advisorFilter_HideMediumPriority;

		// Token: 0x040082DE RID: 33502
		[SerializeField]
		private LocalisedString _advisorFilter_HideHighPriority;

		// Token: 0x040082DF RID: 33503
		[SerializeField]
		private LocalisedString _advisorFilter_HideAll;

		// Token: 0x040082E0 RID: 33504
		[SerializeField]
		private LocalisedString _statusIconFilter_ShowAll;

		// Token: 0x040082E1 RID: 33505
		[SerializeField]
		private LocalisedString _statusIconFilter_HideLowPriority;

		// Token: 0x040082E2 RID: 33506
		[SerializeField]
		private LocalisedString _statusIconFilter_HideMediumPriority;

		// Token: 0x040082E3 RID: 33507
		[SerializeField]
		private LocalisedString _statusIconFilter_HideHighPriority;

		// Token: 0x040082E4 RID: 33508
		[SerializeField]
		private LocalisedString _uiScaling_Small;

		// Token: 0x040082E5 RID: 33509
		[SerializeField]
		private LocalisedString _uiScaling_Medium;

		// Token: 0x040082E6 RID: 33510
		[SerializeField]
		private LocalisedString _uiScaling_Large;

		// Token: 0x040082E7 RID: 33511
		[SerializeField]
		private LocalisedString _uiScaling_VeryLarge;

		// Token: 0x040082E8 RID: 33512
		private Transform _previousGUIRoot;
	}
}
