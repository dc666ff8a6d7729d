using MessagePack;

namespace CalviZa;

public static class MessagePackWriterExtensions
{
    /// <summary>
    /// Writes a string (a member name or key) as a MessagePack str.
    /// </summary>
    public static void WriteString(ref this MessagePackWriter writer, string value)
    {
        writer.Write(value);
    }
}
