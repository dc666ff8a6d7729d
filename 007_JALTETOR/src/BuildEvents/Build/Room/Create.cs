/*
 * An IGameEvent payload whose only content is a RoomDefinition held in Definition.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Create : IGameEvent
    {
        public RoomDefinition Definition;
    }
}
