/*
 * Declares an image entry for the credits list, adding no members to its base class.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class CreditsUIContentElement_Image : CreditsUIContentElementBase
    {
    }
}
