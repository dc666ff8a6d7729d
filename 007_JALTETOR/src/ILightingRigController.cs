/*
 * Exposes what a lighting rig reads from its controller: camera logic, room definitions with their
 * count, the exterior lighting config, and flags for lighting maps and ambient occlusion.
 */
using System.Collections.Generic;
using BELLENO.Core.Rendering.Camera;

namespace JALTETOR
{
    public interface ILightingRigController
    {
        CameraLogic CameraLogic { get; }


        IEnumerable<RoomDefinition> GetRoomDefinitions();

        int GetRoomDefinitionsCount();

        LightingEnvironmentConfig GetExteriorLightingConfig();
        bool RequiresLightingMap { get; }
        bool ForceDisableAO { get; }
    }
}
