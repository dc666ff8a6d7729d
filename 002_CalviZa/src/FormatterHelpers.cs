using MessagePack;

namespace CalviZa;

public static class FormatterHelpers
{
    /// <summary>
    /// Nil yields an error, a different type yields NotChecked, and only an exact type match yields
    /// Success.
    /// </summary>
    public static Result CheckType(ref MessagePackReader reader, MessagePackType expectedType)
    {
        var type = reader.NextMessagePackType;

        // If it's a nil type, then it's not valid so let's store it in result directly.
        if (type == MessagePackType.Nil)
        {
            // The nil is consumed before returning, so the reader already sits past it and callers
            // must not read this value again.
            reader.ReadNil();
            return Result.Error();
        }

        // If the type doesn't match, return as such.
        return type != expectedType ? Result.NotChecked : Result.Success;
    }
}
