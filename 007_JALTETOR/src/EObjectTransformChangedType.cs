namespace JALTETOR;

/// <summary>
/// Which part of an object's transform changed.
/// </summary>
public enum EObjectTransformChangedType
{
	LocalTransformOnly,
}
