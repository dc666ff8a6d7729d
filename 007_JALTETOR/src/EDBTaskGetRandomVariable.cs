/*
 * Buffer-element data for a random-value task, holding target and bound fields for vector, integer
 * and float results, a bool target, and a VarType field.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetRandomVariable : ITaskComponent, IBufferElementData, IComponentTimer
{
	public VarType VariableType;

	public Vector3Blittable StoreToVector3;

	public Vector3Blittable Center;

	public FloatBlittable Radius;

	/// <summary>
	/// Entity reference kept next to the vector fields Center and Radius.
	/// </summary>
	public EntityBlittable FloorArea;

	public IntBlittable StoreToInt;

	public IntBlittable MinInt;

	public IntBlittable MaxInt;

	public FloatBlittable StoreToFloat;

	public FloatBlittable MinFloat;

	public FloatBlittable MaxFloat;

	/// <summary>
	/// Unlike the integer and float targets, the bool target has no min or max fields.
	/// </summary>
	public BoolBlittable StoreToBool;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// No initializer and no setter, so this stays false for every element.
	/// </summary>
	public bool KeepRunningIfComplete { get; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
