namespace JALTETOR;

/// <summary>
/// The options menu, whose close requests the pause menu ignores.
/// </summary>
public class OptionsMenu : MenuBase
{
}
