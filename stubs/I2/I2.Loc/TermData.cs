// Stand-in for I2 Localization's TermData, not the real one: only the members this project calls.
namespace I2.Loc
{
	/// <summary>One term of a source and its translations, one per language of the source, by index.</summary>
	public class TermData
	{
		public string Term;
		public string[] Languages = new string[0];

		public string GetTranslation(int idx)
		{
			return idx >= 0 && idx < Languages.Length ? Languages[idx] : null;
		}

		public void SetTranslation(int idx, string translation)
		{
			if (idx < 0)
				return;
			if (idx >= Languages.Length)
				System.Array.Resize(ref Languages, idx + 1);
			Languages[idx] = translation;
		}
	}
}
