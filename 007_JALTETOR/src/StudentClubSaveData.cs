/*
 * Saved club membership: club asset ID, level, XP, join time, satisfaction.
 */
namespace JALTETOR;

public struct StudentClubSaveData
{
    public int ClubDefinitionAssetID;

    public int Level;

    public float XP;

    public float TimeJoined;

    public float Satisfaction;
}
