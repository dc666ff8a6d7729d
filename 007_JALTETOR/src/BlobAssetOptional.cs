namespace JALTETOR;

/// <summary>
/// A baked blob value of type T that an action may or may not have.
/// </summary>
public struct BlobAssetOptional<T> where T : struct
{
}
