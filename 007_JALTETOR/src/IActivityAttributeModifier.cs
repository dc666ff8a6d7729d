namespace JALTETOR
{
    /// <summary>
    /// Marks an activity that changes the environment attributes: the activity database indexes it by attribute.
    /// </summary>
    public interface IActivityAttributeModifier
    {
    }
}
