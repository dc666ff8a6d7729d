/*
 * Animator parameter identifiers with explicit values. The numbering skips values, such as 9 to
 * 14, state entries start at 100 apart from the parameters, and None is -1.
 */
namespace JALTETOR;

public enum AnimParam
{
	None = -1,
	bIdle = 0,
	fWalkSpeed = 1,
	bBaseAct = 2,
	bBaseActLoop = 3,
	bBaseActInterrupt = 4,
	bOverAct = 5,
	bOverActLoop = 6,
	bOverActInterrupt = 7,
	bBaseActInstant = 8,
	fUnlockLookAt = 15,
	bPickupStart = 17,
	bPickupEnd = 18,
	bBaseActLoopToSingle = 19,
	bIdleFlair = 21,
	bSuperInterrupt = 23,
	bTeleporting = 26,
	bReset = 27,
	bModImmediate = 28,
	stateLocomotion = 100,
	stateWalk = 101,
	stateRun = 102,
	stateExit = 103
}
