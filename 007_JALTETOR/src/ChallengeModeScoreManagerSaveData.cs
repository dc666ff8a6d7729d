/*
 * A save record holding a completion flag and an integer objective ID.
 */
namespace JALTETOR
{
	public struct ChallengeModeScoreManagerSaveData
	{
            public bool Completed;
            public int  ObjectiveID;
    }
}
