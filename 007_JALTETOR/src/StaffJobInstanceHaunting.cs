namespace JALTETOR
{
	/// <summary>
	/// The job of a haunted room; its scorer weighs Managed.Refinanced plus the agents not yet
	/// assigned.
	/// </summary>
	public class StaffJobInstanceHaunting : StaffJobInstance
	{
		public class ManagedState
		{
			public int Refinanced;
		}

		public ManagedState Managed = new ManagedState();

		public int UnassignedAgents;
	}
}
