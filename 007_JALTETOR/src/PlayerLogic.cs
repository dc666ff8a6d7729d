using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The local player's logic: where its pawn stands.
    /// </summary>
    public static class PlayerLogic
    {
        public static Transform LocalPlayerTransform { get; set; }
    }
}
