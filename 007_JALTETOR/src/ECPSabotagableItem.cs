/*
 * Proxy whose Add and AddType leave the entity builder untouched.
 */
using BELLENO.Core.Entities;

namespace JALTETOR
{
    public class ECPSabotagableItem : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder)
		{
		}

		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
}
