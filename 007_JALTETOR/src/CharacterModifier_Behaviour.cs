using System;

namespace JALTETOR
{
    /// <summary>
    /// A modifier that gives the character a micro-behaviour.
    /// </summary>
    [Serializable]
    public class CharacterModifier_Behaviour : CharacterModifier
    {
    }
}
