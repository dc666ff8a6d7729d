namespace JALTETOR
{
    /// <summary>
    /// The saved state of a character's animator.
    /// </summary>
    public struct AnimatorSaveData
    {
    }
}
