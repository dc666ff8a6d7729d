/*
 * Status icon whose update does nothing, so its display is left to the base class.
 */
using JALTETOR;

namespace JALTETOR
{
	public class StatusIconPersonalGoalMissingRequirements : StatusIcon, IStatusIconUpdate
	{
		public new void OnUpdate()
		{
		}
	}
}
