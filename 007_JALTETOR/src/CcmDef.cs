namespace JALTETOR;

/// <summary>
/// The keys of the tuning values read through Ccm.
/// </summary>
public static class CcmDef
{
	/// <summary>
	/// Wraps the key text so tuning lookups take a Key rather than any string. A default Key has a
	/// null Value.
	/// </summary>
	public readonly struct Key
	{
		public readonly string Value;

		public Key(string value)
		{
			Value = value;
		}
	}

	public static class Jobs
	{
		public static class Scoring
		{
			/// <summary>
			/// Each key string spells its class path. Changing the text reads a different tuning
			/// value, even if the field name stays.
			/// </summary>
			public static readonly Key BaseJobScore = new Key("Jobs.Scoring.BaseJobScore");
			public static readonly Key QualifiedScorePenalty = new Key("Jobs.Scoring.QualifiedScorePenalty");
			public static readonly Key UnqualifiedScorePenalty = new Key("Jobs.Scoring.UnqualifiedScorePenalty");
			public static readonly Key StarPenaltyMultiplier = new Key("Jobs.Scoring.StarPenaltyMultiplier");
			public static readonly Key TraitComplementary = new Key("Jobs.Scoring.TraitComplementary");
			public static readonly Key TraitConflict = new Key("Jobs.Scoring.TraitConflict");
			public static readonly Key OtherZonePenalty = new Key("Jobs.Scoring.OtherZonePenalty");
			public static readonly Key PreviousJob = new Key("Jobs.Scoring.PreviousJob");
			public static readonly Key PreviousCorpseJob = new Key("Jobs.Scoring.PreviousCorpseJob");
			public static readonly Key PreviousRoomJob = new Key("Jobs.Scoring.PreviousRoomJob");
			public static readonly Key IdleJob = new Key("Jobs.Scoring.IdleJob");
			public static readonly Key NotApprenticeGrade = new Key("Jobs.Scoring.NotApprenticeGrade");
			public static readonly Key DropPenaltyMultiplier = new Key("Jobs.Scoring.DropPenaltyMultiplier");
			public static readonly Key UnassignedPenalty = new Key("Jobs.Scoring.UnassignedPenalty");
			public static readonly Key TileJobScore = new Key("Jobs.Scoring.TileJobScore");
			public static readonly Key MapPopulateJobScore = new Key("Jobs.Scoring.MapPopulateJobScore");
			public static readonly Key RoomTypeEnforcement = new Key("Jobs.Scoring.RoomTypeEnforcement");
		}
	}
}
