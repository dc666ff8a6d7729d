namespace JALTETOR;

/// <summary>
/// The kind of object a saved reference points at.
/// </summary>
public enum EObjectType
{
	Undefined,
}
