using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The component table of the world the game runs in.
	/// </summary>
	public static class ECTable
	{
		public static EntityManager table => World.DefaultGameObjectInjectionWorld.EntityManager;
	}
}
