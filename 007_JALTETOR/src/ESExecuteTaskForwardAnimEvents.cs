/*
 * System that runs EDBTaskForwardAnimEvents task elements through the ESExecuteTask base.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class ESExecuteTaskForwardAnimEvents : ESExecuteTask<EDBTaskForwardAnimEvents>, ISystemPauseWithGame
	{
		/// <summary>
		/// Node list held as an instance field.
		/// </summary>
		private BELLENOList<Node> _recipientsCache;

		protected override void UpdateAll()
		{
		}
	}
}
