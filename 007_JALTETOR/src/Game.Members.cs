using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// What the AI's action scoring reads from the game: the barriers holding ranking back, the game
/// clock, the characters' background desires and their inventories.
/// </summary>
public partial class Game
{
	/// <summary> Bit flags of the barriers raised; ranking is considered while none is. </summary>
	public int Barriers;

	public DateTimeManager DateTimeManager { get; } = new DateTimeManager();

	public CharacterAction.ActionDesires ActionDesires { get; } = new CharacterAction.ActionDesires();

	public ComponentDataFromEntity<ECInventory> Inventory { get; set; }

	/// <summary>
	/// The settings that switch the game's features on and off, and tell when one changes.
	/// </summary>
	public static GameFeatureSettings VersionOverrideSystem => GameManager.Instance.FeatureSettings;

	/// <summary> Names used across the game's data. </summary>
	public static class UPD
	{
		/// <summary> The keys of the simple wellbeing levels. </summary>
		public static class BELLENOResources
		{
			public const string WELLBEING_SIMPLE_CRITICAL = "Critical";
			public const string WELLBEING_SIMPLE_PROBLEM = "Problem";
			public const string WELLBEING_SIMPLE_GOOD = "Good";
			public const string WELLBEING_SIMPLE_EXCELLENT = "Excellent";
		}
	}
}
