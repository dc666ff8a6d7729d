using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The localisation terms of the game's texts, grouped by where they are shown.
/// </summary>
public class Loc
{
	public static readonly Loc Instance = new Loc();

	public readonly RewardTexts Rewards = new RewardTexts();

	/// <summary>
	/// A localisation term: its text in the current language, plain or with {0} filled in.
	/// </summary>
	public class Term
	{
		public readonly string Key;

		public Term(string key)
		{
			Key = key;
		}

		public string Localize() => LocalisationManager.instance.GetLocalisedString(Key);

		public string Format(object arg) => string.Format(Localize(), arg);
	}

	public class RewardTexts
	{
		public readonly ControlTexts Controls = new ControlTexts();
	}

	/// <summary>
	/// The texts of rewards that unlock rooms and qualifications.
	/// </summary>
	public class ControlTexts
	{
		public readonly Term JunkyardKey = new Term("Rewards/Controls/JunkyardKey");
		public readonly Term JunkyardKeys = new Term("Rewards/Controls/JunkyardKeys");
		public readonly Term JunkyardKeyUnlockPaused = new Term("Rewards/Controls/JunkyardKeyUnlockPaused");
		public readonly Term JunkyardKeysUnlockPaused = new Term("Rewards/Controls/JunkyardKeysUnlockPaused");
		public readonly Term QualificationKeyType = new Term("Rewards/Controls/QualificationKeyType");
		public readonly Term QualificationKeyUnlockPaused = new Term("Rewards/Controls/QualificationKeyUnlockPaused");
	}
}
