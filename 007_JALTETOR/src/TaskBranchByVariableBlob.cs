/*
 * Blob layout holding separate arrays of int, float and bool picks.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
  public struct TaskBranchByVariableBlob
  {
    public BlobArray<IntPick> IntPicks;
    public BlobArray<FloatPick> FloatPicks;
    public BlobArray<BoolPick> BoolPicks;
  }
}
