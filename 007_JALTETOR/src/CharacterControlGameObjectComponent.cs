namespace JALTETOR;

/// <summary>
/// The managed component joining a character's entity to its game object: its controller and root motion.
/// </summary>
public class CharacterControlGameObjectComponent
{
    public CharacterController CharacterController;

    public RootMotionHandler RootMotionHandler = new RootMotionHandler();
}
