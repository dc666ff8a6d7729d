/*
 * Polymorphic IInt Min and Max, serialized by reference, both null by default.
 */
using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
	public class RandomIntDefinition
	{
    [SerializeReference]
    public IInt Min = null;
    [SerializeReference]
    public IInt Max = null;
	}
}
