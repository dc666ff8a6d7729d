/*
 * Declares a text entry for the credits list; RequireComponent makes Unity add a Localize
 * component next to it.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [RequireComponent(typeof(Localize))]
    public class CreditsUIContentElement_Text : CreditsUIContentElementBase
    {
        
    }
}
