using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Hands the game's campus event manager to the entity systems.
/// </summary>
public partial class ESCampusEventManager : SystemBase
{
	public CampusEventManager Manager => CampusEventManager.Instance;

	protected override void OnUpdate()
	{
	}
}
