/*
 * Declares the system that executes find-character tasks through its ESExecuteTask base and can
 * pause with the game. OnCreate, UpdateAll and Start have empty bodies here, so none of them
 * changes any state.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
  public class ESExecuteTaskFindCharacter : ESExecuteTask<EDBTaskFindCharacter>, ISystemPauseWithGame
  {
    private Unity.Mathematics.Random _random;
    private BELLENOList<Node> _candidatesCache;

    protected override void OnCreate()
    {
    }

    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// The graph and task arrive by in, so they are read-only, while control and transition arrive
    /// by ref, so only those two can change for the caller.
    /// </summary>
    private void Start(
      Entity graphEntity,
      in ECGraph ecGraph,
      in EDBTaskFindCharacter task,
      ref EDBControlTask control,
      ref TransitionBlittable transition)
    {
    }
  }
}
