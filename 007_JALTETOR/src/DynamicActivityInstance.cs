/*
 * An expiring social activity. Creating its entity stamps an ECActivityTimeOut deadline. Joining
 * or leaving wraps the base call in a temporary ParticipantModifier on the owner actor, and on
 * leaving also on the leaving actor, which is removed right after.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public partial class DynamicActivityInstance : SocialActivityInstance
	{
		public override void CreateEntity()
		{
			base.CreateEntity();
			// Deadline is elapsed world time plus the definition's TimeOut; created at 120 s with
			// TimeOut 30 gives 150.
			base.Entity.AddComponentData(new ECActivityTimeOut
			{
				TimeOut = (float)base.World.Time.ElapsedTime + this._definition.TimeOut
			});
		}

		public override bool AddParticipant(Actor actor, bool useGroupGraph = true)
		{
			DynamicActivityInstance.ParticipantModifier modValue = new DynamicActivityInstance.ParticipantModifier();
			Actor owner = base.Owner as Actor;
			// No modifier when the owner is not an Actor or is the actor joining its own activity.
			bool hasSeparateOwner = owner != null && actor != null && owner != actor;
			if (hasSeparateOwner)
			{
				addModifier(owner, modValue, owner);
			}
			bool result = base.AddParticipant(actor, useGroupGraph);
			if (hasSeparateOwner)
			{
				removeModifier(owner, modValue, owner);
			}
			return result;
		}

		public override bool RemoveParticipant(Actor actor)
		{
			DynamicActivityInstance.ParticipantModifier modValue = new DynamicActivityInstance.ParticipantModifier();
			Actor owner = base.Owner as Actor;
			// Unlike joining, this holds when owner and actor are the same, so both add calls then
			// target one actor.
			bool hasOwnerAndActor = owner != null && actor != null;
			if (hasOwnerAndActor)
			{
				addModifier(owner, modValue, owner);
				addModifier(actor, modValue, owner);
			}
			bool result = base.RemoveParticipant(actor);
			if (hasOwnerAndActor)
			{
				removeModifier(owner, modValue, owner);
				removeModifier(actor, modValue, owner);
			}
			return result;
		}

		private DynamicActivityDefinition _definition;
	}
}
