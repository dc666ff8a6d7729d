namespace JALTETOR
{
	/// <summary>
	/// The trait that groups a character definition, and the kind of character it marks.
	/// </summary>
	public class ContainerTrait
	{
		public TraitType Type = new TraitType();

		public class TraitType
		{
			/// <summary> Whether the trait marks a student. </summary>
			public bool IsStudent;
		}
	}
}
