/*
 * Unmanaged ECS component of ten named float rating values; this code fixes no range, units or
 * weighting for any of them.
 */
using System;
using Unity.Entities;

namespace JALTETOR;

public struct ECSatisfactionRatingStudent : IComponentData
{
	public float Academic;

	public float Needs;

	public float House;

	public float Clubs;

	public float Relationship;

	public float RoomPrestige;

	public float Environment;

	public float Temperature;

	public float ThermalComfort;

	public float Modifier;
}
