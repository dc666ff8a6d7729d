using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Makes the graph strings that the blittable task data stores.
    /// </summary>
    public static class Ch
    {
        public static StaticString ProduceStaticString(string text)
        {
            return new StaticString(text);
        }
    }
}
