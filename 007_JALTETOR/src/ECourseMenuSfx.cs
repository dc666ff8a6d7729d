namespace JALTETOR;

/// <summary>
/// The sounds the course menu plays.
/// </summary>
public enum ECourseMenuSfx
{
	Deselect
}
