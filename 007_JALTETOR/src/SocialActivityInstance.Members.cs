using Unity.Entities;

namespace JALTETOR
{
	public partial class SocialActivityInstance
	{
		/// <summary>
		/// The activity component mirrored onto the owner's entity whenever participants change.
		/// </summary>
		public ECActivityInstance Activity { get; } = new ECActivityInstance();

		/// <summary>
		/// The owner's entity, or Entity.Null without an owner.
		/// </summary>
		public Entity OwnerEntity => this._owner != null ? this._owner.Entity : Entity.Null;

		private ActivitySubGroup _subGroup;

		/// <summary>
		/// The sub-group this activity runs in, or null.
		/// </summary>
		public ActivitySubGroup GetSubGroup() => this._subGroup;
	}
}
