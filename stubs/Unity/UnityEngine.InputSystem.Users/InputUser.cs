// Stand-in for UnityEngine.InputSystem.Users.InputUser, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Users
{
    /// <summary>A player of the game and the devices paired to them.</summary>
    public struct InputUser
    {
        public uint id { get; internal set; }

        public bool valid => id != 0;
    }
}
