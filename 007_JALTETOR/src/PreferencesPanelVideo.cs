/*
 * Declares the video section of the preferences menu as a Unity component derived from
 * PreferencesPanel, holding Inspector-assigned references to the dropdowns, sliders, toggle
 * widgets, buttons and text labels for display and rendering settings. It also holds a
 * serializable set of localised labels for the dropdown options. The handler signatures line up
 * with the UI events that can drive them: int handlers with dropdown selections, float handlers
 * with slider values and bool handlers with toggles. Awake and OnDestroy are Unity lifecycle
 * messages, and Show, Hide and ResetToDefaults override the base panel.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// A MonoBehaviour-based panel, so Unity creates it and calls its messages; it is never built
	/// with new.
	/// </summary>
	public class PreferencesPanelVideo : PreferencesPanel
	{
		/// <summary>
		/// Not marked SerializeField, so it is not saved with the scene and is empty until assigned
		/// at runtime.
		/// </summary>
		private UnityEngine.Resolution[] _selectableResolutions;

		/// <summary>
		/// SerializeField lets Unity's Inspector assign this private reference; the name is used as
		/// it stands.
		/// </summary>
		[SerializeField]
		private UINavigationFocus _initalFocus;

		[SerializeField]
		private UnityEngine.UI.GraphicRaycaster _scrollViewGraphicRaycaster;

		[SerializeField]
		private PreferencesMenu _preferencesMenu;

		[SerializeField]
		private List<ButtonTextPair> _qualityLevelOverridden;

		[SerializeField]
		private UIOptionCollection _overallQualityCollection;

		[SerializeField]
		private UIButton _acceptResolutionButton;

		[SerializeField]
		private UIButton _adjustSafeAreaButton;

		/// <summary>
		/// A TMP_Dropdown's value is the zero-based index of the selected option in its options
		/// list.
		/// </summary>
		[SerializeField]
		private TMPro.TMP_Dropdown _resolution;

		[SerializeField]
		private TMPro.TMP_Dropdown _fullscreenMode;

		[SerializeField]
		private TMPro.TMP_Dropdown _vsyncMode;

		[SerializeField]
		private TMPro.TMP_Dropdown _shadowQuality;

		[SerializeField]
		private TMPro.TMP_Dropdown _textureDetail;

		[SerializeField]
		private TMPro.TMP_Dropdown _aoMode;

		[SerializeField]
		private TMPro.TMP_Dropdown _aoQuality;

		[SerializeField]
		private TMPro.TMP_Dropdown _antiAliasing;

		[SerializeField]
		private TMPro.TMP_Dropdown _antiAliasingQuality;

		[SerializeField]
		private TMPro.TMP_Dropdown _msaaSamples;

		[SerializeField]
		private TMPro.TMP_Dropdown _animationSkinningQuality;

		[SerializeField]
		private WidgetToggleSliderStandalone _bloom;

		[SerializeField]
		private WidgetToggleSliderStandalone _depthOfField;

		[SerializeField]
		private WidgetToggleSliderStandalone _anisoFiltering;

		/// <summary>
		/// A Unity Slider's float value is clamped between the slider's minValue and maxValue set
		/// in the Inspector.
		/// </summary>
		[SerializeField]
		private Slider _renderScale;

		[SerializeField]
		private Slider _characterFadeSlider;

		[SerializeField]
		private Slider _modelDetailSlider;

		[SerializeField]
		private Slider _framerateLimit;

		[SerializeField]
		private GameObject _vSyncSection;

		[SerializeField]
		private GameObject _frameRateLimiterSection;

		/// <summary>
		/// These text fields are separate from the sliders, so each label only changes when code
		/// writes to it.
		/// </summary>
		[SerializeField]
		private TMPro.TMP_Text _framerateLimitDisplay;

		[SerializeField]
		private TMPro.TMP_Text _renderScaleDisplay;

		[SerializeField]
		private TMPro.TMP_Text _characterFadeDisplay;

		[SerializeField]
		private TMPro.TMP_Text _globalLodBiasDisplay;

		/// <summary>
		/// Holds the labels for the options of several dropdowns, set per scene object in the
		/// Inspector.
		/// </summary>
		[SerializeField]
		private LocalisedStrings _localisedStrings;

		/// <summary>
		/// Unity calls Awake once when the component's object is loaded, before any Start call.
		/// </summary>
		private void Awake()
		{
		}

		/// <summary>
		/// Receives the navigable root element from the caller, as required by the base panel's
		/// signature.
		/// </summary>
		public override void Show(UINavigableElement root)
		{
		}

		/// <summary>
		/// Unity calls this when the component or its GameObject is destroyed.
		/// </summary>
		private void OnDestroy()
		{
		}

		public override void Hide()
		{
		}

		public void FlagDeviatedProperties()
		{
		}

		public override void ResetToDefaults()
		{
		}

		/// <summary>
		/// Resolution is a struct passed by value, so this method works on a copy.
		/// </summary>
		private string GetResolutionString(UnityEngine.Resolution res)
		{
			return default;
		}

		private int FindClosestSelectableResolutionIndex(UnityEngine.Resolution resolution)
		{
			return default;
		}

		public void SyncResolutionGUIToCurrentSettings()
		{
		}

		/// <summary>
		/// Callers that omit the argument pass false for rebuildQuality.
		/// </summary>
		private void SyncGUIToCurrentSettings(bool rebuildQuality = false)
		{
		}

		/// <summary>
		/// Static, so it reads no panel field; it maps an int option index to a
		/// QualityLevels.QualityLevel, and the next method maps the other way.
		/// </summary>
		private static QualityLevels.QualityLevel OptionIndexToQualitySettingIndex(int optionIndex)
		{
			return default;
		}

		private static int QualitySettingIndexToOptionIndex(QualityLevels.QualityLevel qualitySettingIndex)
		{
			return default;
		}

		/// <summary>
		/// The dropdown is passed by ref, so the callee could replace the caller's variable, unlike
		/// MatchDropDownValueToID, which takes the dropdown by value.
		/// </summary>
		private int MatchDropDownIDToValue(int ID, ref TMPro.TMP_Dropdown dropDown)
		{
			return default;
		}

		private int MatchDropDownValueToID(int value, TMPro.TMP_Dropdown dropDown)
		{
			return default;
		}

		private void RefreshDropDowns()
		{
		}

		/// <summary>
		/// The bool parameter matches the signature of a toggle-style value-changed callback.
		/// </summary>
		private void ChangeAniso(bool state)
		{
		}

		private void ChangeOverallQuality(int index)
		{
		}

		private void AcceptResolution()
		{
		}

		private void AdjustSafeArea()
		{
		}

		private void ChangeBloom(bool state)
		{
		}

		private void ChangeDepthOfField(bool state)
		{
		}

		/// <summary>
		/// The int parameter matches TMP_Dropdown.onValueChanged, which passes the new zero-based
		/// option index.
		/// </summary>
		private void ChangeResolution(int index)
		{
		}

		private void ChangeFramerateLimit(float value)
		{
		}

		private void ChangeVSyncMode(int index)
		{
		}

		private void ChangeFullscreenMode(int index)
		{
		}

		private void ChangeShadowQuality(int index)
		{
		}

		private void ChangeTextureQuality(int index)
		{
		}

		private void ChangePostProcessingQuality(int index)
		{
		}

		private void ChangeAntiAliasing(int index)
		{
		}

		private void ChangeMSAACount(int index)
		{
		}

		private void ChangeAntiAliasingQuality(int index)
		{
		}

		/// <summary>
		/// The float parameter matches Slider.onValueChanged, which passes the slider's new value.
		/// </summary>
		private void ChangeRenderScale(float value)
		{
		}

		private void ChangeCharacterFade(float value)
		{
		}

		private void ChangeModelDetail(float value)
		{
		}

		private void ChangeAOMode(int index)
		{
		}

		private void ChangeAOQuality(int index)
		{
		}

		private void ChangeAnimationSkinningQuality(int index)
		{
		}

		/// <summary>
		/// Takes the same float a slider reports, so it can be passed directly as a slider
		/// listener.
		/// </summary>
		private void UpdateFramerateLimitDisplay(float value)
		{
		}

		private void UpdateRenderScaleDisplay(float value)
		{
		}

		private void UpdateCharacterFadeDisplay(float value)
		{
		}

		private void UpdateGlobalLodBiasDisplay(float value)
		{
		}

		/// <summary>
		/// Serializable so Unity stores this struct inline inside the _localisedStrings field
		/// rather than as a separate asset.
		/// </summary>
		[Serializable]
		private struct LocalisedStrings
		{
			[SerializeField]
			public LocalisedString _framerateUnlimited;

			/// <summary>
			/// Four labels, none, x2, x4 and x8, for the MSAA sample dropdown.
			/// </summary>
			[SerializeField]
			public LocalisedString _msaaSamples_None;

			[SerializeField]
			public LocalisedString _msaaSamples_x2;

			[SerializeField]
			public LocalisedString _msaaSamples_x4;

			[SerializeField]
			public LocalisedString _msaaSamples_x8;

			/// <summary>
			/// One label for each of the four values of Unity's FullScreenMode enum.
			/// </summary>
			[SerializeField]
			public LocalisedString _fullScreenMode_ExclusiveFullScreen;

			[SerializeField]
			public LocalisedString _fullScreenMode_FullScreenWindow;

			[SerializeField]
			public LocalisedString _fullScreenMode_MaximizedWindow;

			[SerializeField]
			public LocalisedString _fullScreenMode_Windowed;

			[SerializeField]
			public LocalisedString _vsyncMode_On;

			[SerializeField]
			public LocalisedString _vsyncMode_Off;

			/// <summary>
			/// Shadow quality and texture detail each have four labels, anti-aliasing and both
			/// ambient occlusion settings have three, and animation skinning has two.
			/// </summary>
			[SerializeField]
			public LocalisedString _shadowQuality_Off;

			[SerializeField]
			public LocalisedString _shadowQuality_Low;

			[SerializeField]
			public LocalisedString _shadowQuality_Medium;

			[SerializeField]
			public LocalisedString _shadowQuality_High;

			[SerializeField]
			public LocalisedString _textureDetail_Low;

			[SerializeField]
			public LocalisedString _textureDetail_Medium;

			[SerializeField]
			public LocalisedString _textureDetail_High;

			[SerializeField]
			public LocalisedString _textureDetail_VeryHigh;

			[SerializeField]
			public LocalisedString _antiAliasing_Off;

			[SerializeField]
			public LocalisedString _antiAliasing_FXAA;

			[SerializeField]
			public LocalisedString _antiAliasing_SMAA;

			[SerializeField]
			public LocalisedString _aoMode_None;

			[SerializeField]
			public LocalisedString _aoMode_SSAO;

			[SerializeField]
			public LocalisedString _aoMode_HBAO;

			[SerializeField]
			public LocalisedString _aoQuality_Normal;

			[SerializeField]
			public LocalisedString _aoQuality_High;

			[SerializeField]
			public LocalisedString _aoQuality_VeryHigh;

			[SerializeField]
			public LocalisedString _animationSkinningQuality_Low;

			[SerializeField]
			public LocalisedString _animationSkinningQuality_High;
		}
	}
}
