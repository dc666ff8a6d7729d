/*
 * Saved room record: ID, definition ID and capacity.
 */
namespace JALTETOR
{
	public struct ProxyRoomSaveData
	{
    public int ID;
    public int DefinitionID;
    public int Capacity;
	}
}
