/*
 * Attaches an ECStudent whose ClubNeed, SelfStudy and Relationship all start at zero, the same in
 * Add and in AddType.
 */
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ECPStudent : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECStudent
			{
				ClubNeed = 0,
				SelfStudy = 0,
				Relationship = 0
			});
		}

		public void AddType(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData<ECStudent>(new ECStudent
			{
				ClubNeed = 0,
				SelfStudy = 0,
				Relationship = 0
			});
		}

		[SerializeField]
		private AttributeDefinition _clubNeed;

		[SerializeField]
		private AttributeDefinition _selfStudy;

		[SerializeField]
		private AttributeDefinition _relationship;
	}
}
