/*
 * Saved rating with its decay time in seconds, influence and creation time.
 */
namespace JALTETOR
{
	public struct RatingDecayOverTimeSaveData
	{
    public float Rating;
    public float DecayTimeInSeconds;
    public float Influence;
    public float TimeCreated;
	}
}
