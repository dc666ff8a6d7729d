namespace JALTETOR;

/// <summary>
/// How a policy slider shows its value.
/// </summary>
public enum ESliderRepresentation
{
	ToolTipOnHover
}
