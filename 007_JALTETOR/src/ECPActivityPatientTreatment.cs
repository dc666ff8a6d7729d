/*
 * Holds Unity-serialized settings for patient treatment: limits on patients, staff and students,
 * four item definitions, a flag and an item-based patient limit, behind IComponentProxy.
 */
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR;

public class ECPActivityPatientTreatment : IComponentProxy
{
	[SerializeField]
	private int MaxNumPatients;

	[SerializeField]
	private int MaxNumStaff;

	[SerializeField]
	private int MaxNumStudents;

	[SerializeField]
	private bool SetMaxNumPatientsFromItems;

	[SerializeField]
	private GameItemDefinition ItemDefinition0;

	[SerializeField]
	private GameItemDefinition ItemDefinition1;

	[SerializeField]
	private GameItemDefinition ItemDefinition2;

	[SerializeField]
	private GameItemDefinition ItemDefinition3;

	[SerializeField]
	private int MaxNumPatientsFromItems;

	/// <summary>
	/// Add and AddType are the two IComponentProxy members, each receiving the EntityBuilder.
	/// </summary>
	public void Add(EntityBuilder entityBuilder)
	{
	}

	public void AddType(EntityBuilder entityBuilder)
	{
	}
}
