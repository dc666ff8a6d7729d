namespace JALTETOR;

/// <summary>
/// The managed transform component of a character's entity: the character controller it moves.
/// </summary>
public class GOETransform
{
    public CharacterController CharacterController;
}
