namespace JALTETOR;

/// <summary>
/// The input-field event a property handler is registered for.
/// </summary>
public enum EPropertyEvent
{
	OnValueChanged
}
