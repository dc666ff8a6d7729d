using MessagePack;

namespace CalviZa;

/// <summary>
/// Reads that report a value of the wrong type as a failed Result instead of throwing.
/// </summary>
public static class MessagePackReaderExtensions
{
    public static Result ReadArrayHeader(ref this MessagePackReader reader, out int count)
    {
        var check = FormatterHelpers.CheckType(ref reader, MessagePackType.Array);
        count = 0;
        if (check != Result.Success) return check.Failed ? check : Result.Mismatch;
        count = reader.ReadArrayHeader();
        return Result.Success;
    }

    public static Result ReadInt32(ref this MessagePackReader reader, out int value)
    {
        var check = FormatterHelpers.CheckType(ref reader, MessagePackType.Integer);
        value = 0;
        if (check != Result.Success) return check.Failed ? check : Result.Mismatch;
        value = reader.ReadInt32();
        return Result.Success;
    }

    /// <summary>
    /// Reads a string as a token: the string and its stable hash.
    /// </summary>
    public static StringToken TokeniseString(ref this MessagePackReader reader)
    {
        return new StringToken(reader.ReadString());
    }

    /// <summary>
    /// True when the next value is a string, i.e. a further key of the map being read.
    /// </summary>
    public static bool TryReadNextMapKey(ref this MessagePackReader reader)
    {
        return !reader.End && reader.NextMessagePackType == MessagePackType.String;
    }
}
