namespace JALTETOR;

/// <summary>
/// The model used at a wall corner.
/// </summary>
public enum ECornerModelType
{
	Convex,
	Concave
}
