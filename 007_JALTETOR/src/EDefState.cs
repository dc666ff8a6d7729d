using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

/// <summary>
/// A graph state whose logic updates LogicUpdateRate times a second.
/// </summary>
[Serializable]
public class EDefState : StateDefinition
{
	public float LogicUpdateRate;
}
