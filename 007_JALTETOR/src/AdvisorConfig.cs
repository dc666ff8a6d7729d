/*
 * Holds advisor settings as an asset with an ID: how many triggers are processed per update, the
 * priority evaluation intervals, the trigger collections, a graduation countdown and message, and
 * the icon, title and text for each kind of notice. The notice kinds are student dropouts, staff
 * resignations, course licences, completed research, marketing and staff training, student
 * discoveries, university level-ups and dig-site discoveries. The class holds data only and has no
 * methods.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	public int NumTriggersProcessedPerUpdate;

	/// <summary>
	/// There is one interval per entry, and neither the array length nor what each index selects is
	/// checked here.
	/// </summary>
	public float[] PriorityEvaluationIntervals;

	public List<AdvisorTriggerCollection> AdviceTriggerCollections;

	public float GraduationCountdown;

	public MessageAdvisorDefinition GraduationMessage;

	/// <summary>
	/// Each notice kind pairs a directly referenced Sprite with an Addressables atlased-sprite
	/// reference, followed by localised strings for its title and text.
	/// </summary>
	public Sprite StudentDropoutIcon;

	public AssetReferenceAtlasedSprite StudentDropoutIconReference;

	public LocalisedString StudentDropoutTitle;

	public LocalisedString StudentDropoutText;

	public Sprite StudentDropoutWarningIcon;

	public AssetReferenceAtlasedSprite StudentDropoutWarningIconReference;

	public LocalisedString StudentDropoutWarningTitle;

	public LocalisedString StudentDropoutWarningText;

	/// <summary>
	/// Of the two warning kinds, only the student dropout warning has an action-button label.
	/// </summary>
	public LocalisedString StudentDropoutWarningActionButton;

	/// <summary>
	/// The dropout notice and its warning have separate cooldown values, and neither float field
	/// states a unit.
	/// </summary>
	public float StudentDropoutCooldown;

	public float StudentDropoutWarningCooldown;

	public Sprite StaffResignIcon;

	public AssetReferenceAtlasedSprite StaffResignIconReference;

	public LocalisedString StaffResignTitle;

	public LocalisedString StaffResignText;

	public Sprite StaffResignWarningIcon;

	public AssetReferenceAtlasedSprite StaffResignWarningIconReference;

	public LocalisedString StaffResignWarningTitle;

	public LocalisedString StaffResignWarningText;

	public Sprite CourseLicensedIcon;

	public AssetReferenceAtlasedSprite CourseLicensedIconReference;

	public LocalisedString CourseLicensedTitle;

	public LocalisedString CourseLicensedText;

	public Sprite ResearchCompleteIcon;

	public AssetReferenceAtlasedSprite ResearchCompleteIconReference;

	public LocalisedString ResearchCompleteTitle;

	public LocalisedString ResearchCompleteText;

	/// <summary>
	/// Research has a second body text for proposals next to ResearchCompleteText, and staff
	/// training likewise adds a promotion text.
	/// </summary>
	public LocalisedString ResearchProposalCompleteText;

	public Sprite MarketingCompleteIcon;

	public AssetReferenceAtlasedSprite MarketingCompleteIconReference;

	public LocalisedString MarketingCompleteTitle;

	public LocalisedString MarketingCompleteText;

	public Sprite StaffTrainingCompleteIcon;

	public AssetReferenceAtlasedSprite StaffTrainingCompleteIconReference;

	public LocalisedString StaffTrainingCompleteTitle;

	public LocalisedString StaffTrainingCompleteText;

	public LocalisedString StaffTrainingCompletePromotionText;

	public Sprite StudentResearchDiscoveredIcon;

	public AssetReferenceAtlasedSprite StudentResearchDiscoveredIconReference;

	public LocalisedString StudentResearchDiscoveredTitle;

	public LocalisedString StudentResearchDiscoveredText;

	public Sprite UniversityLevelUpIcon;

	public AssetReferenceAtlasedSprite UniversityLevelUpIconReference;

	public LocalisedString UniversityLevelUpTitle;

	public LocalisedString UniversityLevelUpMessage;

	public Sprite DigSiteDiscoveriesIcon;

	public AssetReferenceAtlasedSprite DigSiteDiscoveriesIconReference;

	public LocalisedString DigSiteDiscoveriesCompleteTitle;

	public LocalisedString DigSiteDiscoveriesCompleteMessage;

	public LocalisedString DigSiteDiscoveriesCompleteAction;
}
