/*
 * Authoring definition for the end-match-round task that binds its buffer element and holds a
 * serialized match room location; its validation adds no checks.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

#nullable disable
namespace JALTETOR;

[Serializable]
public class TaskEndMatchRoundDefinition : TaskDefinition<EDBTaskEndMatchRound>
{
  [SerializeReference]
  public DynamicEntity_Location MatchRoom;

  protected override void ValidateDataInternal(
    GraphDefinition context,
    StateDefinition state,
    bool withRuntimeLog)
  {
  }
}
