namespace JALTETOR
{
	/// <summary>
	/// The localisation keys the inspector pages look up.
	/// </summary>
	public static class LocaKeys
	{
		/// <summary>
		/// Each constant is a category and a term joined by "/", and is used as the lookup key as
		/// it stands.
		/// </summary>
		public const string SatisfactionCareer = "Satisfaction/Career";

		public const string SatisfactionNeeds = "Satisfaction/Needs";

		public const string SatisfactionEnvironment = "Satisfaction/Environment";

		public const string SatisfactionThermalComfort = "Satisfaction/ThermalComfort";

		public const string StaffSatisfactionRating = "Satisfaction/StaffRating";

		public static string CharacterStatusEffect(string statusId)
		{
			return "CharacterStatusEffect/" + statusId;
		}

		/// <summary>
		/// This is the CharacterStatusEffect key with "_Tooltip" added, so "Hot" gives
		/// "CharacterStatusEffect/Hot_Tooltip".
		/// </summary>
		public static string CharacterStatusEffectTooltip(string statusId)
		{
			return "CharacterStatusEffect/" + statusId + "_Tooltip";
		}
	}
}
