/*
 * Unmanaged ECS component of eight named float rating values; nothing here sets their range, units
 * or how they combine.
 */
using System;
using Unity.Entities;

namespace JALTETOR;

public struct ECSatisfactionRatingStaff : IComponentData
{
	public float Career;

	public float Needs;

	public float Salary;

	public float Temperature;

	public float ThermalComfort;

	public float Environment;

	public float Modifier;

	public float RoomPrestige;
}
