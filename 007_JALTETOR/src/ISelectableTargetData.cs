namespace JALTETOR;

/// <summary>
/// A selectable target of an entity.
/// </summary>
public interface ISelectableTargetData
{
	SelectableTargetData TargetData { get; }
}
