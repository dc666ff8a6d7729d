namespace JALTETOR
{
	public partial class ActivitySubGroup
	{
		/// <summary>
		/// The activity component of this sub-group's entity, built in CreateEntity or on restore.
		/// </summary>
		public ECActivityInstance Activity { get; private set; }

		/// <summary>
		/// True while the sub-group is being rebuilt from a save.
		/// </summary>
		public bool IsRestoring { get; private set; }

		private void Initialise()
		{
		}

		public string GetDebugName() => this.DebugString;
	}
}
