namespace JALTETOR;

/// <summary>
/// The material of a wall corner.
/// </summary>
public enum ECornerMaterialType
{
	WallExternal,
	WallInternal
}
