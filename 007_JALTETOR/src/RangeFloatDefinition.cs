using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  /// <summary>
  /// The upper bound is exclusive: Min 0 and MaxExclusive 1 cover [0,1).
  /// </summary>
  [Serializable]
	public class RangeFloatDefinition
	{
    [SerializeReference]
    public IFloat Min = null;
    [SerializeReference]
    public IFloat MaxExclusive = null;
    [SerializeReference]
    public StaticString Event = null;

    /// <summary>
    /// The pick a branch task reads at run time; its transition is resolved later, against the graph.
    /// </summary>
    public FloatPick ToBlittable() => new FloatPick { Min = Min.GetBlittable(), MaxExclusive = MaxExclusive.GetBlittable() };
	}
}
