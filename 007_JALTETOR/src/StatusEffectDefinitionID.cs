/*
 * Serializable wrapper around an integer ID for a status effect definition.
 */
using System;

namespace JALTETOR;

[Serializable]
public class StatusEffectDefinitionID
{
	public int ID;
}
