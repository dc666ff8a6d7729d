/*
 * Pairs a game item with a local position.
 */
using UnityEngine;

namespace JALTETOR
{
	public class PreDragRoomItemData
	{
    public GameItemInstance _item;
    public Vector3 _localPosition;
	}
}
