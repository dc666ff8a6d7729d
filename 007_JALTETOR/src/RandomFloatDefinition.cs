/*
 * Polymorphic IFloat Min and Max, serialized by reference, both null by default.
 */
using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
	public class RandomFloatDefinition
	{
    [SerializeReference]
    public IFloat Min = null;
    [SerializeReference]
    public IFloat Max = null;
	}
}
