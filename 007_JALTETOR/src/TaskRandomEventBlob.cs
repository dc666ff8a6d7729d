/*
 * Blob layout with an array of weighted transition picks and one TotalWeight float.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
  public struct TaskRandomEventBlob
  {
    public BlobArray<TransitionPick> Picks;
    public float TotalWeight;
  }
}
