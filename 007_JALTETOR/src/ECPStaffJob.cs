/*
 * Holds staff job settings: a maximum staff count and an addressable reference to a
 * StaffJobDefinition. The JobDefinition property is set from outside through its public setter.
 * Add and AddType add nothing to the entity.
 */
using BELLENO.Game;
using BELLENO.Core.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class ECPStaffJob : IComponentProxy, IStaffJobComponent
	{
		public int MaxStaff
		{
			get
			{
				return this._maxStaff;
			}
		}

		public StaffJobDefinition JobDefinition { get; set; }

		/// <summary>
		/// Private accessor that returns the serialized addressable reference as it stands.
		/// </summary>
		private AssetReferenceT<StaffJobDefinition> ReferenceToJobDefinition
        {
			get
            {
				return this._jobDefinition;
            }
        }

		public void Add(EntityBuilder entityBuilder)
		{
		}

		public void AddType(EntityBuilder entityBuilder)
		{
		}

		[UnityEngine.SerializeField]
		private int _maxStaff;

		[UnityEngine.SerializeField]
		private AssetReferenceT<StaffJobDefinition> _jobDefinition;
	}
}
