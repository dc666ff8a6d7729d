/*
 * Dynamic buffer element for an end-matchmaking task. Unlike the match-round element, it holds no
 * entity reference, only the definition id, graph index and update timer.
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
public struct EDBTaskEndMatchmaking : ITaskComponent, IBufferElementData, IComponentTimer
{
  [CreateProperty]
  [field: SerializeField]
  public int DefinitionUID { get; set; }

  public bool KeepRunningIfComplete => false;

  [CreateProperty]
  [field: SerializeField]
  public int IdxInGraph { get; set; }

  [CreateProperty]
  public float UpdateTimer { get; set; }
}
