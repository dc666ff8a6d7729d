/*
 * Interact task phases, valued in order from None (0) to Released (5).
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
  public enum TaskInteractPhase
  {
    None,
    Found,
    Booked,
    Ready,
    Started,
    Released,
  }
}
