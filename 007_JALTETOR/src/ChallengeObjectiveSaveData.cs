/*
 * Save record adding abandoned and failed flags to the base challenge save data.
 */
#region Using Directives

using BELLENO.Core;

#endregion


namespace JALTETOR;


public class ChallengeObjectiveSaveData : ChallengeSaveData
{
	public bool Abandoned;

	public bool Failed;
}
