/*
 * An activity instance that belongs to an IActivityOwner. After each participant change it copies
 * its Activity value into the owner entity's ECActivityInstance component, so that component holds
 * the state left by the base call. CreateEntity adds OwnedEntities and, when a subgroup exists,
 * builds the subgroup's entity first and records its activity entity as the owner.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public partial class SocialActivityInstance : ActivityInstance
	{
		public SocialActivityInstance(IActivityOwner owner, SocialActivityDefinition definition)
		{
			this._owner = owner;
		}

		protected SocialActivityInstance()
		{
		}

		public override IActivityOwner Owner
		{
			get
			{
				return this._owner;
			}
		}

		public override bool AddParticipant(Actor actor, bool useGroupGraph = true)
		{
			bool result = base.AddParticipant(actor, useGroupGraph);
			// Owner-less instances skip the write-back; it follows the base call so it picks up
			// whatever that call left in Activity.
			if (this._owner != null)
			{
				this.OwnerEntity.Manager.SetComponentData<ECActivityInstance>(this.OwnerEntity, this.Activity);
			}
			return result;
		}

		public override bool RemoveParticipant(Actor actor)
		{
			bool result = base.RemoveParticipant(actor);
			if (this._owner != null)
			{
				this.OwnerEntity.Manager.SetComponentData<ECActivityInstance>(this.OwnerEntity, this.Activity);
			}
			return result;
		}

		public override void CreateEntity()
		{
			base.CreateEntity();
			// Added with defaults first; after Owner is filled in, the local copy is written again
			// through Set.
			OwnedEntities ownedEntities = default(OwnedEntities);
			this.Entity.AddComponentData(ownedEntities);
			ActivitySubGroup activitySubGroup = this.GetSubGroup();
			if (activitySubGroup != null)
			{
				// The subgroup's entity must exist before its ActivityEntity is read on the next
				// line.
				activitySubGroup.CreateEntity();
				ownedEntities.Owner = activitySubGroup.Activity.ActivityEntity;
				this.Entity.Set(ownedEntities);
			}
			this.Activity.ActivityEntity = this.Entity;
		}

		protected override string CreateName()
		{
			return this.Graph.mError(".SActI.", this.Graph);
		}

		/// <summary>
		/// Unlike the participant methods, this writes without checking _owner.
		/// </summary>
		public override void UpdateOwnerEntity()
		{
			this.OwnerEntity.Manager.SetComponentData<ECActivityInstance>(this.OwnerEntity, this.Activity);
		}

		private readonly IActivityOwner _owner;
	}
}
