/*
 * Declares GameAppConfig as a ScriptableObjectWithID subclass that adds no members of its own.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR
{

    public class GameAppConfig : ScriptableObjectWithID
    {
    }
}
