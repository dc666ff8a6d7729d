using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Every symptom a character can show, found by ID.
	/// </summary>
	public class SymptomLibrary
	{
		public List<Symptom> Symptoms = new List<Symptom>();

		/// <summary> The symptom with the ID, or null when none has it. </summary>
		public Symptom GetSymptom(string id) => Symptoms.Find(s => s.ID == id);
	}
}
