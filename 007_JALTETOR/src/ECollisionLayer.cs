/*
 * Flags enum of five collision layers, each its own bit from one upward, with no member for zero.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Flags]
public enum ECollisionLayer
{
	Default = 1,
	Floor = 2,
	Wall = 4,
	MiddleLayer = 8,
	UpperLayer = 0x10
}
