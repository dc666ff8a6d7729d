// Stand-in for the DroidTools developer console, not the real one: only the members this project calls.
namespace DroidTools
{
    public static class Console
    {
        /// <summary>
        /// Writes the line to the console.
        /// </summary>
        public static void Log(string message) => System.Console.WriteLine(message);
    }
}
