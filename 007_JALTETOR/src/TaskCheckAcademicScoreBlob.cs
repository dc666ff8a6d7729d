/*
 * Blob layout holding a single array of academic score transitions.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
  public struct TaskCheckAcademicScoreBlob
  {
    public BlobArray<AcademicScoreTransition> Events;
  }
}
