/*
 * Sets up an activity subgroup node tied to a game item. Both fresh creation and save restore
 * build an ECActivityInstance whose Constructor delegate is ConstructorInternal, so the real setup
 * runs only when that delegate is invoked. That setup copies the name from the subgroup
 * definition, initialises, and registers with the associated item only when not restoring.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public partial class ActivitySubGroup : Group
	{
		protected override string CreateName()
		{
			return this.Graph.mError(".ActSSG.", this.Graph);
		}

		/// <summary>
		/// Runs through the Constructor delegate; the restore path sets IsRestoring beforehand, so
		/// only freshly created subgroups register with their item.
		/// </summary>
		private void ConstructorInternal(Node parent)
		{
			this.Name = this.SubGroupDefinition.Name;
			this.Initialise();
			if (this.IsRestoring)
			{
				return;
			}
			this.AssociatedItem.RegisterSubGroup(this);
		}

		public override void CreateEntity()
		{
			base.CreateEntity();
			this.Activity = new ECActivityInstance
			{
				ActivityEntity = this.Entity,
				Constructor = this.ConstructorInternal
			};
		}

		public override void RestoreFromSave(in NodeSaveData saveData, in ManagedEntityDictionary entities, in GraphDefinition graphDef)
		{
			base.RestoreFromSave(in saveData, in entities, in graphDef);
			// Set before the Activity is built so that ConstructorInternal, whenever it later
			// runs, takes the early return.
			this.IsRestoring = true;
			this.Activity = new ECActivityInstance
			{
				ActivityEntity = this.Entity,
				Constructor = this.ConstructorInternal
			};
		}

		public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "")
		{
			window.Text(string.Format("{0} - {1}", this.GetDebugName(), this.Name));
		}

		public readonly ActivitySubGroupDefinition SubGroupDefinition;

		public readonly GameItemInstance AssociatedItem;

		public static void Create(ref ActivitySubGroup arg0, ActivitySubGroupDefinition arg1, Node arg2, GameItemInstance arg3, object arg4) { }
		public Group Group;
	}
}
