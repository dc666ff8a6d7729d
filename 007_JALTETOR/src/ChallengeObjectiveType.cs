/*
 * Categorises challenge objectives. The explicit values 0 to 2 fix each member's stored number.
 */
namespace JALTETOR
{
	public enum ChallengeObjectiveType
	{
            Other = 0, 
            OptionalObjective = 1, 
            Disaster = 2,
	}
}
