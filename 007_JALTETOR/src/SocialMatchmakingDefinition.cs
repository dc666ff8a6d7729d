/*
 * Defines a social matchmaking asset with an ID. Its data is split in two: plain serializable
 * settings, covering distances, timings, a needs attribute with its curve, search flags, range,
 * frequency and an event name, and managed settings that hold item definitions and a graph.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

public class SocialMatchmakingDefinition : ScriptableObjectWithID
{
	public SocialMatchmakingSettings Settings;
	public SocialMatchmakingManagedSettings ManagedSettings;
}

[System.Serializable]
public struct SocialMatchmakingSettings
{
	public float MatchDistance;
	public float TimeBetweenMatches;
	public EAttribute NeedsAttribute;
	/// <summary>
	/// The FormerlySerializedAs name matches the current field name, so data saved under NeedsCurve
	/// loads into this field either way.
	/// </summary>
	[FormerlySerializedAs("NeedsCurve")] public SimpleCurveEvaluator NeedsCurve; // how heavily does attribute contribute
	// Search rules of a matchmaking entry (SocialMatchSearchJob, SocialMatchQuery).
	public bool AllowDifferentRoom;
	public bool AllowIgnore;
	public bool MatchDefinition;
	public bool AllowAnonymous;
	public bool AllowMultipleGuests;
	public bool AllowSocialBranch;
	public bool SecondaryActionFilter;
	public float SearchRange;
	/// <summary>
	/// Seconds between searches.
	/// </summary>
	public float SearchFrequency;
	public string SearchEvent;
}

/// <summary>
/// Holds the asset references, a list of item definitions and a graph, kept apart from the plain
/// value settings above.
/// </summary>
[System.Serializable]
public struct SocialMatchmakingManagedSettings
{
	public List<GameItemDefinition> Items;
	public GraphDefinition Graph;
}
