/*
 * Move navigation phases: None (0), Requested (1), Started (2).
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
  public enum TaskMoveNavPhase
  {
    None,
    Requested,
    Started,
  }
}
