/*
 * Subclasses reorder a character queue, given queue positions and the owner's camera focus.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

public abstract class RoomQueueSort
{
	// Methods
	public abstract void Sort(List<CharacterInstance> queue, Dictionary<CharacterInstance, int> queuePositions, Vector3 ownerCameraFocusPosition)
		;
}
