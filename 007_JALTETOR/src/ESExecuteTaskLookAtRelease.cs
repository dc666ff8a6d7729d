/*
 * System for look-at release tasks, paused with the game, that keeps a writable ECLookAt lookup
 * made when it is created.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public class ESExecuteTaskLookAtRelease : ESExecuteTask<EDBTaskLookAtRelease>, ISystemPauseWithGame
	{
		private ComponentDataFromEntity<ECLookAt> _cfeLookAt;

		protected override void OnCreate()
		{
			base.OnCreate();
			_cfeLookAt = GetComponentDataFromEntity<ECLookAt>(isReadOnly: false);
		}

		protected override void UpdateAll()
		{
		}
	}
}
