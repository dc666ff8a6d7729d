/*
 * Serializable abstract base for advisor trigger settings, covering message and action text, the
 * icon as a sprite and as an Addressables reference, style, lifetime, cooldown, default priority
 * and an optional objective. Each subclass builds its runtime AdvisorTrigger through
 * CreateAdvisorTrigger.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Serializable]
public abstract class AdvisorTriggerDefinition
{
	public LocalisedString MessageLocalised;

	public LocalisedString ActionString;

	public Sprite MessageIcon;

	public AssetReferenceAtlasedSprite MessageIconReference;

	public EAdvisorMessageStyle Style;

	public float MessageLifetime;

	public float CooldownSeconds;

	public bool StartWithCooldown;

	public Advisor.PriorityLevel DefaultPriorityLevel;

	public ObjectiveDefinition OptionalObjective;

	public abstract AdvisorTrigger CreateAdvisorTrigger();
}
