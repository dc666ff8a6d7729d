using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Hands the game's who-can-use-room bitmap to the entity systems.
/// </summary>
public partial class ESWhoCanUseRoom : SystemBase
{
	public WhoCanUseRoom WhoCanUseBitmap => WhoCanUseRoom.Instance;

	protected override void OnUpdate()
	{
	}
}
