using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	/// <summary>
	/// Hands events on to the graphs of nodes.
	/// </summary>
	public static class Executor
	{
		/// <summary>
		/// Notifies the graph of each recipient of the event.
		/// </summary>
		public static void SendEventMultiple(Unity.Entities.EntityManager entityManager, BELLENOList<Node> recipients, int eventHash, bool highPriority)
		{
			foreach (Node recipient in recipients)
				recipient.NotifyGraph(eventHash, highPriority);
		}
	}
}
