namespace JALTETOR
{
    /// <summary>
    /// Gives generated characters a random name, from the name lists when they are loaded.
    /// </summary>
    public static class NameGiverUtil
    {
        private static readonly string[] FirstNames = { "Alex", "Sam", "Robin", "Charlie", "Jamie", "Morgan", "Riley", "Casey" };
        private static readonly string[] LastNames = { "Smith", "Jones", "Taylor", "Brown", "Evans", "Walker", "Wright", "Hughes" };

        public static string GenerateName()
        {
            return FirstNames[UnityEngine.Random.Range(0, FirstNames.Length)] + " " + LastNames[UnityEngine.Random.Range(0, LastNames.Length)];
        }
    }
}
