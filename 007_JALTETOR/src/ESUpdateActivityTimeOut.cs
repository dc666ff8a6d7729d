/*
 * Every update it compares elapsed world time with each ECActivityTimeOut deadline and strips
 * ECActivityInstance from entities strictly past it. A deadline of 150 survives at exactly 150.
 */
using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR
{
	public class ESUpdateActivityTimeOut : SystemBase, ISystemPauseWithGame
	{
		protected override void OnUpdate()
		{
			float time = (float)this.Time.ElapsedTime;
			EntityManager entityManager = this.EntityManager;
			this.Entities.ForEach((Entity entity, ref ECActivityTimeOut timeOut) =>
			{
				if (time > timeOut.TimeOut)
				{
					entityManager.RemoveComponent<ECActivityInstance>(entity);
				}
			}).WithStructuralChanges().Run();
		}
	}
}
