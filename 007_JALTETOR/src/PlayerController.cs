using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The local player's pawn as game modes move it: its place, whether a cutscene holds it, its pending escape input.
    /// </summary>
    public class PlayerController : BELLENO.Core.IGameSystem
    {
        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; } = Quaternion.identity;
        public bool CutsceneActive { get; private set; }
        public bool EscapePressed { get; set; }

        public void MovePlayerInstantlyToPosition(Vector3 position, Quaternion rotation)
        {
            Position = position;
            Rotation = rotation;
        }

        public void SetCutsceneActive(bool active) => CutsceneActive = active;

        public void FlushEscapeInput() => EscapePressed = false;

        public void Destroy()
        {
        }
    }
}
