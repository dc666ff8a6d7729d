/*
 * Record for a spawned game item: revealed, moved and interactions-initialised flags, offsets for
 * automatic interactions, and grid bounds including surrounds.
 */
using BELLENO.Core.Grid;
using UnityEngine;
namespace JALTETOR.DigSites;

public class SpawnedItem
{
	public GameItemInstance _item;

	public bool _bRevealed;

	public bool _bMoved;

	public bool _bInteractionsInited;

	public Vector3[] _offsetsForAutoInteractions;

	public GridBounds _boundsIncludingSurrounds;
}
