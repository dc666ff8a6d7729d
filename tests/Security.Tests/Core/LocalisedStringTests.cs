using BELLENO.Core.Localisation;
using I2.Loc;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// LocalisedString resolves its term through the localisation sources, in the current language.
	/// </summary>
	[Collection("Localisation")]
	public class LocalisedStringTests
	{
		private static void WithSource(System.Action test)
		{
			// A fresh source is made for each test and removed in the finally block, so other
			// tests in the "Localisation" collection never resolve these terms.
			var source = new LanguageSourceData();
			source.AddLanguage("English", "en");
			source.AddLanguage("French", "fr");
			TermData term = source.AddTerm("UI/Popups/Popup2Button/Cancel");
			// The translation index follows the order the languages were added: 0 is English and 1
			// is French.
			term.SetTranslation(0, "Cancel");
			term.SetTranslation(1, "Annuler");
			TermData greeting = source.AddTerm("UI/Greeting");
			greeting.SetTranslation(0, "Hello {[NAME]}, slot {[SLOT]}");
			LocalizationManager.Sources.Add(source);
			try
			{
				// The current language is global, so it is reset here because an earlier test may
				// have left it at French.
				LocalizationManager.CurrentLanguage = "English";
				test();
			}
			finally
			{
				LocalizationManager.Sources.Remove(source);
			}
		}

		[Fact]
		public void ResolvesTheTermInTheCurrentLanguage()
		{
			WithSource(() =>
			{
				var text = new LocalisedString("UI/Popups/Popup2Button/Cancel");
				Assert.Equal("Cancel", text.GetLocalisedString());

				LocalizationManager.CurrentLanguage = "French";
				Assert.Equal("Annuler", text.GetLocalisedString());
			});
		}

		[Fact]
		public void FillsItsParametersAndFallsBackToTheKey()
		{
			WithSource(() =>
			{
				var text = new LocalisedString("UI/Greeting", new System.Collections.Generic.Dictionary<string, string> { { "NAME", "Ada" }, { "SLOT", "3" } });
				Assert.Equal("Hello Ada, slot 3", text.GetLocalisedString());

				// An unknown term resolves to its own key, and a string made with no term resolves
				// to empty.
				Assert.Equal("UI/NotATerm", new LocalisedString("UI/NotATerm").GetLocalisedString());
				Assert.Equal(string.Empty, new LocalisedString().GetLocalisedString());
			});
		}
	}
}
