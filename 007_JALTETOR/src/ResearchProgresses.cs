using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The progress of the campus's research, one entry per research id.
	/// </summary>
	public class ResearchProgresses
	{
		/// <summary>
		/// The progress of one research: which definition it is for.
		/// </summary>
		public class ResearchProgress
		{
			public int ResearchDefinitionID;
		}

		/// <summary>
		/// Research progress entries by research id.
		/// </summary>
		public class ResearchCollection
		{
			private readonly Dictionary<int, ResearchProgress> _entries = new Dictionary<int, ResearchProgress>();

			public bool Contains(int researchID) => _entries.ContainsKey(researchID);

			public ResearchProgress this[int researchID]
			{
				get => _entries[researchID];
				set => _entries[researchID] = value;
			}
		}

		public ResearchCollection Researches { get; } = new ResearchCollection();
	}
}
