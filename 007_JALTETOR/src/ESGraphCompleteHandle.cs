using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The step that handles graphs marked complete; the systems that must see those graphs first are ordered before it.
/// </summary>
public class ESGraphCompleteHandle : SystemBase
{
	protected override void OnUpdate()
	{
	}
}
