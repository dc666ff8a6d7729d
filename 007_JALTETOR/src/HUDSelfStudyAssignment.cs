/*
 * Declares a saved self-study record of progress, timers and pass or fail counts, and a
 * serializable entry pairing a definition with a weight.
 */
namespace JALTETOR
{
	public class SelfStudySaveData
	{
		public int DefinitionID;
		public float Progress;
		public float FailTime;
		public float TimeUntilNextAssignment;
		public int AssignmentsCompleted;
		public int AssignmentsFailed;
	}

	[System.Serializable]
	public class SelfStudyAssignment
	{
		public float Weight;
		public SelfStudyDefinition Definition;
	}
}
