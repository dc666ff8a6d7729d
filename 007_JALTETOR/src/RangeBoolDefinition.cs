using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  /// <summary>
  /// Event is a StaticString tied to the Value for graph use.
  /// </summary>
  [Serializable]
	public class RangeBoolDefinition
	{
    [SerializeReference]
    public IBool Value = null;
    [SerializeReference]
    public StaticString Event = null;

    /// <summary>
    /// The pick a branch task reads at run time; its transition is resolved later, against the graph.
    /// </summary>
    public BoolPick ToBlittable() => new BoolPick { Value = Value.GetBlittable() };
	}
}
