using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The entity manager kept for code that runs outside a system: m_em gives the default world.
	/// </summary>
	public class CachedEntityManager
	{
		public static CachedEntityManager m_em { get; } = new CachedEntityManager();

		public World DefaultWorld => World.DefaultGameObjectInjectionWorld;
	}
}
