namespace CalviZa;

/// <summary>
/// A string read from the stream with its hash: FNV-1a over its characters, the same on every run
/// (a null string hashes to 0).
/// </summary>
public readonly struct StringToken
{
    public readonly string Value;
    public readonly int Hash;

    public StringToken(string value)
    {
        Value = value;
        unchecked
        {
            uint hash = 2166136261;
            if (value != null)
                foreach (var c in value)
                    hash = (hash ^ c) * 16777619;
            Hash = value == null ? 0 : (int)hash;
        }
    }
}
