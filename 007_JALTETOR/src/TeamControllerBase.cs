using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Controls one team's characters.
/// </summary>
public class TeamControllerBase
{
    /// <summary> Adds to the list the team's characters in the room. </summary>
    public virtual void GetCharactersInRoom(RoomInstance room, List<Entity> characters)
    {
    }
}
