using Unity.Entities;

namespace JALTETOR;

public partial class ArrivalsManager
{
	/// <summary>
	/// The entities of the default world, where the arriving characters live.
	/// </summary>
	private EntityManager EntityManager => World.DefaultGameObjectInjectionWorld.EntityManager;
}
