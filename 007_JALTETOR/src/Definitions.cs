using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The default definition databases.
/// </summary>
public static class Definitions
{
	/// <summary>
	/// The currencies an item can be bought with.
	/// </summary>
	public enum Currency
	{
		Credits,
		PC,
		ProgressionXP,
	}

	private static TreatmentRoomTypesDatabase _treatmentRoomTypes;

	public static TreatmentRoomTypesDatabase GetDefaultTreatmentRoomTypesDatabase() =>
		_treatmentRoomTypes != null ? _treatmentRoomTypes : (_treatmentRoomTypes = ScriptableObject.CreateInstance<TreatmentRoomTypesDatabase>());
}
