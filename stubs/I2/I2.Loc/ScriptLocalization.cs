// Stand-in for I2 Localization's generated ScriptLocalization, not the real one: only the members this project calls.
namespace I2.Loc
{
	/// <summary>
	/// Named terms of the project's sources. A term in a category reads "Category/Name"; one outside any
	/// category reads "Name". Each property is the term's translation in the current language.
	/// </summary>
	public static class ScriptLocalization
	{
		public static string Common_Select => Get("Common_Select");
		public static string Common_Cancel => Get("Common_Cancel");
		public static string JobAssignment_TabTeachers => Get("JobAssignment_TabTeachers");
		public static string JobAssignment_TabAssistants => Get("JobAssignment_TabAssistants");
		public static string JobAssignment_TabJanitors => Get("JobAssignment_TabJanitors");

		public static string Get(string Term)
		{
			return LocalizationManager.GetTranslation(Term);
		}

		/// <summary>The term's translation with the argument put into its {0} place.</summary>
		public static string Format(string Term, object arg)
		{
			return Format(Term, new[] { arg });
		}

		/// <summary>
		/// The term's translation with the arguments put into its {0}, {1}... places. With parameters on, the
		/// arguments also fill its {[0]}, {[1]}... parameter places.
		/// </summary>
		public static string Format(string Term, object[] args, bool parameters = true)
		{
			string translation = Get(Term);
			if (translation == null || args == null)
				return translation;
			if (parameters)
				for (int i = 0; i < args.Length; i++)
					translation = translation.Replace("{[" + i + "]}", args[i]?.ToString());
			return string.Format(translation, args);
		}

		/// <summary>Looks terms up in the language with this code rather than the current one.</summary>
		public static Language FromLanguageCode(string languageCode)
		{
			return new Language(LocalizationManager.GetTranslatedLanguageName(languageCode) ?? languageCode);
		}

		public sealed class Language
		{
			private readonly string _language;

			internal Language(string language)
			{
				_language = language;
			}

			public string Get(string Term)
			{
				return LocalizationManager.GetTranslation(Term, overrideLanguage: _language);
			}
		}

		public static class Campus
		{
			public static string Year => Get("Campus/Year");
		}

		public static class MainMenu
		{
			public static string SLOT_EMPTY => Get("MainMenu/SLOT_EMPTY");
		}

		public static class MenuRoom
		{
			public static LocalizedString RoomDeletePromptBody => new LocalizedString("MenuRoom/RoomDeletePromptBody");
		}

		public static class Plots
		{
			public static string PlotsCount => Get("Plots/PlotsCount");
		}

		public static class UI
		{
			public static string BM_Qualification_Inactive => Get("UI/BM_Qualification_Inactive");
			public static string BM_StaffUsedInProject => Get("UI/BM_StaffUsedInProject");
			public static string BM_TrainingCanBeUsed => Get("UI/BM_TrainingCanBeUsed");
			public static string Training_Instruction => Get("UI/Training_Instruction");
		}

		public static class WorldEditor
		{
			public static string GameObjectsClear => Get("WorldEditor/GameObjectsClear");
			public static string GameObjectsClearAllLayers => Get("WorldEditor/GameObjectsClearAllLayers");
			public static string GameObjectsClearCancel => Get("WorldEditor/GameObjectsClearCancel");
			public static string GameObjectsClearLayerOnly => Get("WorldEditor/GameObjectsClearLayerOnly");
			public static string GameObjectsClearTitle => Get("WorldEditor/GameObjectsClearTitle");
			public static string LandscapeClearClearData => Get("WorldEditor/LandscapeClearClearData");
			public static string LandscapeClearDefaults => Get("WorldEditor/LandscapeClearDefaults");
			public static string LandscapeClearTitle => Get("WorldEditor/LandscapeClearTitle");
			public static string LandscapePasteAllLayers => Get("WorldEditor/LandscapePasteAllLayers");
			public static string LandscapePasteCancel => Get("WorldEditor/LandscapePasteCancel");
			public static string LandscapePasteLayerOnly => Get("WorldEditor/LandscapePasteLayerOnly");
			public static string LandscapePasteTitle => Get("WorldEditor/LandscapePasteTitle");
			public static string ScenarioSaveForce => Get("WorldEditor/ScenarioSaveForce");
			public static string ScenarioSaveForceDescription => Get("WorldEditor/ScenarioSaveForceDescription");
		}
	}
}
