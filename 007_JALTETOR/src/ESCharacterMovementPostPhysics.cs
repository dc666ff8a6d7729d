using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The step after physics that settles character movement; the systems that read final positions are ordered after it.
/// </summary>
public class ESCharacterMovementPostPhysics : SystemBase
{
	protected override void OnUpdate()
	{
	}
}
