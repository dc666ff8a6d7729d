/*
 * Add and AddType both attach a default ECStuckNavTeleport, so every built entity gets that
 * component with no settings from this proxy.
 */
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ECPStuckNavTeleport : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECStuckNavTeleport());
		}

		public void AddType(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECStuckNavTeleport());
		}
	}
}
