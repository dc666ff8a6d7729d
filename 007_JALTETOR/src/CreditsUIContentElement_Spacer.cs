
/*
 * Declares a spacer entry for the credits list, with no members of its own.
 */
namespace JALTETOR
{
    public class CreditsUIContentElement_Spacer : CreditsUIContentElementBase
    {

    }
}
