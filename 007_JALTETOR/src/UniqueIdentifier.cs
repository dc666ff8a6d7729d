namespace JALTETOR
{
    /// <summary>
    /// The identity of a definition or instance as written to saves and reports.
    /// </summary>
    public struct UniqueIdentifier
    {
        public string SaveString;

        public UniqueIdentifier(string saveString)
        {
            SaveString = saveString;
        }
    }
}
