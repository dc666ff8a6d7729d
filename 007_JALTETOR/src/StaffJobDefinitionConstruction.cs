/*
 * A concrete StaffJobDefinition subclass that adds a NeedQualification and a JobsPerCell field,
 * and overrides both the Qualification property and the abstract Create factory.
 */
using System.Runtime.InteropServices;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public class StaffJobDefinitionConstruction : StaffJobDefinition
{
	public QualificationDefinition NeedQualification;

	public int JobsPerCell;

	public override QualificationDefinition Qualification { get; }

	public override StaffJobInstance Create(Entity owner, [Optional] int? savedID)
	{
		return null;
	}
}
