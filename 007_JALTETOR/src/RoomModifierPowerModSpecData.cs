/*
 * Serializable spec for one power modifier: its type, a course ID and a percentage.
 */
using System;
using CalviZa;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct RoomModifierPowerModSpecData
{
	// Fields
	public ModdableRoomModifierPowerType PowerType; // 0x0
	public int CourseID; // 0x4
	public float Percent; // 0x8
}
