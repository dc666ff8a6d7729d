/*
 * Identifies a staff training definition by an integer ID. It is serializable, and it can be
 * compared for equality both with another ID and directly with a definition asset.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public struct StaffTrainingDefinitionID : IEquatable<StaffTrainingDefinitionID>, IEquatable<StaffTrainingDefinition>
  {
    public static StaffTrainingDefinitionID Null = new StaffTrainingDefinitionID( null );

    public int ID;

    public StaffTrainingDefinitionID( StaffTrainingDefinition definition ) : this()
    { }

    public override int GetHashCode() => default;
    public override bool Equals( object obj ) => default;
    public bool Equals( StaffTrainingDefinitionID other ) => default;
    public bool Equals( StaffTrainingDefinition other ) => default;
  }
}
