using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The system of the hunting-shells task; ESExecuteTaskRaiseInvaderEvict updates after it.
	/// </summary>
	public partial class ESExecuteTaskHuntingShells : SystemBase
	{
		protected override void OnUpdate()
		{
		}
	}
}
