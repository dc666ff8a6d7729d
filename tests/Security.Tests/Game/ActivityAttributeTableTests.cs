/*
 * Checks that an activity which provides attribute definitions is filed in the table slot of each
 * definition's attribute index, and that Remove takes it out again.
 */
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// An activity that names its attributes is listed under each of them and taken out again.
	/// </summary>
	public class ActivityAttributeTableTests
	{
		/// <summary>
		/// Stub activity with no owner. Its definitions are whatever the test assigns.
		/// </summary>
		private class Activity : ActivityInstance, IActivityAttributeModifierProvider
		{
			public ActivityAttributeDefinition[] Definitions;
			public override IActivityOwner Owner => null;
			public override void UpdateOwnerEntity() { }
			public ActivityAttributeDefinition[] GetAttributeDefinitions() => Definitions;
		}

		[Fact]
		public void AProvidersActivityIsListedUnderItsAttributesUntilRemoved()
		{
			var definition = ScriptableObject.CreateInstance<ActivityAttributeDefinition>();
			// Index 2 selects the slot Table[2] that the assertions read.
			definition.AttributeIndex = 2;
			var activity = new Activity { Definitions = new[] { definition } };
			var table = new ActivityAttributeTable();

			table.Add(activity);
			Assert.Same(activity, Assert.Single(table.Table[2]).activity);
			table.Remove(activity);
			// After removal, the slot still exists and is empty.
			Assert.Empty(table.Table[2]);
		}
	}
}
