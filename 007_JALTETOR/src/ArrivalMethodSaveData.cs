/*
 * Saved state of one arrival method, covering its item, definition and entity-index IDs, its
 * definition reference, arriving and pending character arrays, and separate disabled and enabled
 * flags.
 */
using BELLENO.Core.Utils;

namespace JALTETOR;

public struct ArrivalMethodSaveData
{
	public int ItemID;

	public int DefinitionID;

	public DynamicArray<ArrivingCharacterSaveData> Characters;

	public DynamicArray<ArrivingCharacterSaveData> Pending;

	public bool IsDisabled;

	public bool IsEnabled;
	public ArrivalMethodDefinition Definition;
	public int ItemEntityIndex;
}
