namespace JALTETOR
{
	public static class InteractionUtils
	{
		/// <summary>
		/// The actor the interaction holds leaves it.
		/// </summary>
		public static void ExitAllGroupData(InteractionInstance interaction)
		{
			if (interaction != null)
				interaction.ActorNodeSingle = null;
		}
	}
}
