using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The front end's settings: the variation of the start menus to open with.
    /// </summary>
    public class FrontEndConfig : ScriptableObject
    {
        public int StartupVariation;
    }
}
