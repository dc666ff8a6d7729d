namespace JALTETOR
{
    /// <summary>
    /// A definition's name as developers enter it, and its hash (0 for none).
    /// </summary>
    [System.Serializable]
    public struct ItemIdentity
    {
        public string DeveloperEntry;

        public long Hash;
    }
}
