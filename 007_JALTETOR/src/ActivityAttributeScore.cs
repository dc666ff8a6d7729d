/*
 * Pairs an activity instance and an attribute definition with a float score.
 */
namespace JALTETOR
{
    public struct ActivityAttributeScore
    {
        public ActivityInstance activity;
        public ActivityAttributeDefinition definition;
        public float score;
    }
}
