/*
 * Add and AddType both attach a default-valued ECPuzzleChoice that carries no settings from this
 * proxy.
 */
using BELLENO.Game;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public class ECPPuzzleChoice : IComponentProxy
	{
		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECPuzzleChoice());
		}

		public void AddType(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECPuzzleChoice());
		}
	}
}
