/*
 * An asset that holds settings for environment attribute visualisation: shared values such as map
 * placement, fade timings and a Y offset, one visualisation mode per named attribute, and a
 * serialised list of per-mode settings. Initialise must run before GetSettings, because it builds
 * the lookup from each entry's Mode to that entry; until then the map is null and GetSettings
 * throws. The serialised list is also exposed read-only in its saved order.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR;

public class EnvironmentAttributeConfig : ScriptableObjectWithID
{
	public AssetReferenceT<Texture2D> CharacterGradientTexture;
	public Vector3 MapOffset;
	public Vector2 MapSize;
	public float FadeDuration = 1f;
	public bool ResetObjectAttributesEarly;
	/// <summary>
	/// Each of these fields picks the visualisation mode used for the attribute in its name, and
	/// GetSettings turns that mode into its settings entry.
	/// </summary>
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode EnvironmentHygieneMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode EnvironmentTemperatureMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode EnvironmentAttractivenessMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode ObjectUpgradesMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode ObjectRelevantRoomPrestigeMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode ObjectRelevantMaintenanceMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterAttractivenessMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterHappinessMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterEnergyMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterFoodMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterDrinkMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterToiletComfortMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterSocialMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode CharacterHealthMode;
	public EnvironmentAttributeVisualisation.AttributeVisualisationMode AcademicStudentScoresMode;

	/// <summary>
	/// Holds the settings for one visualisation mode. Mode is the key Initialise files the entry
	/// under, so a second entry with the same Mode makes Initialise throw.
	/// </summary>
	[Serializable]
	public class AttributeVisualisationSettings
	{
		public AssetReferenceT<Texture2D> ObjectGradientTexture;
		public Color CharacterBaseColour;
		public Vector4 RealWorldValueRange;
		public EnvironmentAttributeMap.Attribute EnvironmentAttribute;
		public bool IrrelevantObjects;
		public bool IrrelevantCharacters;
		public EAttribute? AssessmentScoreAttribute;
		public EAttribute? StaffHygieneAttribute;
		public EAttribute? StudentHygieneAttribute;
		public EAttribute? StaffTemperatureAttribute;
		public EAttribute? StudentTemperatureAttribute;
		public List<StaffJobCheck> RelevantJobs = new List<StaffJobCheck>();
		public EAttribute? StaffMaintenanceAttribute;

		public EnvironmentAttributeVisualisation.AttributeVisualisationMode Mode;

		public LocalisedString DisplayName;
		public AssetReferenceSprite DisplayIcon;
		
		public bool SupportsFilteringByCharacterType;
		public MapAttributeSettings MapSettings;

        public bool ApplyToGameItems;
		public bool ApplyToCharacters;
		public GameItemSource GameItemSource;
		public List<GameItemEnvironmentAttributeWatcher.EType> RelevantObjects;
		/// <summary>
		/// Data saved under the old field name PrimaryMapGradient still loads into Gradient.
		/// </summary>
		[FormerlySerializedAs("PrimaryMapGradient")]
		public AssetReferenceT<Texture2D> Gradient;

		public float GameItemsAttributeMin;
		public float GameItemsAttributeMax;

		public float CharactersAttributeMin;
		public float CharactersAttributeMax;
	}

	/// <summary>
	/// A default title built from a localisation term; the term and reference strings identify the
	/// entry.
	/// </summary>
	public LocalisedString SandboxConfigTitle = new(new LocalisedTerm()
	{
		Term = "sandbox/environment_attribute_config_title",
		Reference = "3e1d34/e30d37",
		Description = "Environment Attribute Config",
		Category = "Labels",
		IsTerm = false,
	});

	[SerializeField] private List<AttributeVisualisationSettings> _visualisationSettings;
	private Dictionary<EnvironmentAttributeVisualisation.AttributeVisualisationMode, AttributeVisualisationSettings> _settingsMap;

	/// <summary>
	/// The settings in their serialised order.
	/// </summary>
	public IReadOnlyList<AttributeVisualisationSettings> VisualisationSettings => _visualisationSettings;


    public float VisualisationModeFadeSpeed = 2f;
	public float VisualisationYOffset = 0.054f;

	public void Initialise()
	{
		// The map is sized to the list count. Calling Initialise again replaces the map and
		// rebuilds it from the current list.
		_settingsMap = new(_visualisationSettings.Count);
		foreach (var setting in _visualisationSettings)
		{
			// Dictionary.Add throws ArgumentException on a duplicate Mode, so two entries for one
			// mode stop initialisation partway through.
			_settingsMap.Add(setting.Mode, setting);
		}
	}

	public AttributeVisualisationSettings GetSettings(EnvironmentAttributeVisualisation.AttributeVisualisationMode mode)
	{
		// This is an indexer lookup, so a mode with no entry throws KeyNotFoundException instead
		// of returning null.
		return _settingsMap[mode];
	}

	public float ShowTemperatureCursorHoverTime = 5f;
}
