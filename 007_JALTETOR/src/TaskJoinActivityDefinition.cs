/*
 * Authoring definition that, when baked, fills an EDBTaskJoinActivity element. The base class runs
 * first, then the element's Activity reference receives the UID and static name of this
 * definition's Activity.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskJoinActivityDefinition : TaskDefinition<EDBTaskJoinActivity>
	{
		public override void CreateBlittable(ref EDBTaskJoinActivity element, GraphDefinition graph)
		{
			base.CreateBlittable(ref element, graph);
			ref BELLENO.Core.GOOSE.EntityBlittable activity = ref element.Activity;
			ActivityDefinition activityDefinition = this.Activity;
			Asserts.Assert(activityDefinition != null, "Activity definition could not be resolved", graph);
			// The UID comes from the activity definition's GUID through UIDGenerator.GetUID, not
			// from its name.
			activity.DefinitionUID = UIDGenerator.GetUID(activityDefinition.GUID);
			ref BELLENO.Core.GOOSE.EntityBlittable activity2 = ref element.Activity;
			activityDefinition = this.Activity;
			Asserts.Assert(activityDefinition != null, "Activity definition could not be resolved", graph);
			activity2.Name = Ch.ProduceStaticString(activityDefinition.Name);
		}

		public override List<StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			base.ValidateDataInternal(context, state, withRuntimeLog);
		}

		/// <summary>
		/// With [SerializeReference], Unity stores this field by reference, so an instance of a
		/// DynamicEntity_Activity subclass keeps its own type.
		/// </summary>
		[SerializeReference]
		public DynamicEntity_Activity Activity;
	}
}
