namespace JALTETOR
{
    /// <summary>
    /// Base of the advisor triggers about the player's favourite students.
    /// </summary>
    public abstract class AdvisorTrigger_Favourite : AdvisorTriggerDefinition
    {
        protected abstract class FavouriteInstance : AdvisorTrigger
        {
        }
    }
}
