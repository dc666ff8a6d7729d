namespace JALTETOR
{
    /// <summary>
    /// What the UI shows of one character modifier.
    /// </summary>
    public struct CharacterModifierUIData
    {
    }
}
