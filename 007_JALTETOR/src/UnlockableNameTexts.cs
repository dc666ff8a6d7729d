using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// The texts of an unlockable, by localisation keys made from its name. None has no texts
	/// (empty), so callers fall back to their own.
	/// </summary>
	public static class UnlockableNameTexts
	{
		extension(UnlockableName name)
		{
			/// <summary>
			/// The text announcing that the unlockable is unlocked.
			/// </summary>
			public LocalisedString IsUnlockedText => Text(name, "IsUnlocked");

			public LocalisedString Description => Text(name, "Description");

			/// <summary>
			/// The name of the topic the unlocked item leads to.
			/// </summary>
			public string UnlockItemTopicName => Text(name, "Topic").GetLocalisedString();
		}

		private static LocalisedString Text(UnlockableName name, string part) =>
			name == UnlockableName.None ? new LocalisedString() : new LocalisedString("Unlockables/" + name + "/" + part);
	}
}
