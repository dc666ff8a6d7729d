using BELLENO.Core.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A tool's menu that works on one selected entity.
	/// </summary>
	public class ManagedEntityUIToolBase : MenuBase
	{
		public ManagedEntity SelectedEntity { get; private set; }

		public void SelectEntity(ManagedEntity entity)
		{
			SelectedEntity = entity;
		}
	}
}
