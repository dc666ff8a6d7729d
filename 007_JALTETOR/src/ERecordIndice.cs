namespace JALTETOR;

/// <summary>
/// The parts of a level record, in the order they are loaded.
/// </summary>
public enum ERecordIndice
{
	Terrain,
	MidFloorsAndObjects,
	Object
}
