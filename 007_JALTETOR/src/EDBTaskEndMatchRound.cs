/*
 * Dynamic buffer element that carries one end-match-round task's runtime data, including the match
 * room entity it acts on.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

#nullable disable
namespace JALTETOR;

[Serializable]
public struct EDBTaskEndMatchRound : ITaskComponent, IBufferElementData, IComponentTimer
{
  public EntityBlittable MatchRoom;

  [CreateProperty]
  [field: SerializeField]
  public int DefinitionUID { get; set; }

  /// <summary>
  /// Always false for this task type, whatever the task's state.
  /// </summary>
  public bool KeepRunningIfComplete => false;

  [CreateProperty]
  [field: SerializeField]
  public int IdxInGraph { get; set; }

  [CreateProperty]
  public float UpdateTimer { get; set; }
}
