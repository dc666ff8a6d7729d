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
	}
}
