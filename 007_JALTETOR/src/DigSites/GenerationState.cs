/*
 * Dig-site generation stages, declared in order: selection, position allocation, room-manager
 * update, then finished.
 */
namespace JALTETOR.DigSites;

public enum GenerationState
{
	None,
	SelectionPending,
	SelectionInProgress,
	SelectionFinished,
	PositionAllocationPending,
	PositionAllocationInProgress,
	PositionAllocationFinished,
	UpdateRoomManagerPending,
	Finished
}
