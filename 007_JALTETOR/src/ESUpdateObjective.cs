using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The step that updates objectives each frame; objective progress is read after it.
/// </summary>
public class ESUpdateObjective : SystemBase
{
	protected override void OnUpdate()
	{
	}
}
