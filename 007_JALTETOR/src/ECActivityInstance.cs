using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Managed component of an activity's entity: the entity itself and the call that builds the
/// activity's nodes under a parent.
/// </summary>
public class ECActivityInstance : IComponentData
{
	public Entity ActivityEntity;

	public Action<Node> Constructor;
}
