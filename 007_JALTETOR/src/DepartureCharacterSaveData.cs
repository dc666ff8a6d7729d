using System;

namespace JALTETOR;

/// <summary>
/// Saved departure state of one character.
/// </summary>
[Serializable]
public struct DepartureCharacterSaveData
{
	public bool IsDeparting;
}
