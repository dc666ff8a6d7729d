using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  /// <summary>
  /// MaxExclusive: Min 2 and MaxExclusive 5 give 2, 3 or 4.
  /// </summary>
  [Serializable]
	public class RangeIntDefinition
	{
    [SerializeReference]
    public IInt Min = null;
    [SerializeReference]
    public IInt MaxExclusive = null;
    [SerializeReference]
    public StaticString Event = null;

    /// <summary>
    /// The pick a branch task reads at run time; its transition is resolved later, against the graph.
    /// </summary>
    public IntPick ToBlittable() => new IntPick { Min = Min.GetBlittable(), MaxExclusive = MaxExclusive.GetBlittable() };
	}
}
