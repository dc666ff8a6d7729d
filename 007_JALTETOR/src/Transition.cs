/*
 * Two-value enum: In (0) and Out (1).
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
  public enum Transition
  {
    In,
    Out,
  }
}
