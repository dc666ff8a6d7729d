/*
 * Asset holding room modifiers; SerializeReference lets the list store different subclasses
 * polymorphically.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

public class RoomModifiersList : BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	// Fields
	[SerializeReference]
	public List<RoomModifier> Modifiers; // 0x20
}
