namespace JALTETOR
{
	/// <summary>
	/// Who a student is: their names, the visual override they wear and the character it comes
	/// from, and their scholarship.
	/// </summary>
	public class StudentInfo
	{
		public string FirstName;

		public string LastName;

		public string VisualOverrideTag;

		/// <summary> The name of the character whose look the student wears; null for their own. </summary>
		public string VisualOverrideCharacterName;

		public string Scholarship;

		public StudentInfo(string firstName, string lastName, string visualOverrideTag, string visualOverrideCharacterName, string scholarship)
		{
			FirstName = firstName;
			LastName = lastName;
			VisualOverrideTag = visualOverrideTag;
			VisualOverrideCharacterName = visualOverrideCharacterName;
			Scholarship = scholarship;
		}

		public string DisplayName => string.IsNullOrEmpty(LastName) ? FirstName : FirstName + " " + LastName;
	}
}
