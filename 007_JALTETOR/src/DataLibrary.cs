namespace JALTETOR
{
	/// <summary>
	/// The game's data libraries; status icons pick their symptom from the symptom library.
	/// </summary>
	public class DataLibrary
	{
		public static DataLibrary Instance { get; set; } = new DataLibrary();

		public SymptomLibrary SymptomLibrary = new SymptomLibrary();
	}
}
