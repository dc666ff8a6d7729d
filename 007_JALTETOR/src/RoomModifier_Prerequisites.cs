/*
 * Serializable base for room checks; subclasses implement IsValid per room.
 */
using System;

namespace JALTETOR;

[Serializable]
public abstract class RoomModifier_Prerequisites
{
	// Methods
	public abstract bool IsValid(RoomInstance room);
}
