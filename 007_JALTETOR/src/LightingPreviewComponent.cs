using BELLENO.Core;
using BELLENO.Core.Input;
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
    // Token: 0x0200179B RID: 6043
    public class LightingPreviewComponent : MonoBehaviour
    {
        // Token: 0x04005ED5 RID: 24277
        [SerializeField]
        private InputManagerConfig _inputManagerConfig;

        // Token: 0x04005ED6 RID: 24278
        [SerializeField]
        private LightingConfig _lightingConfig;

        // Token: 0x04005ED7 RID: 24279
        [SerializeField]
        private TopDownCameraLogicConfig _cameraConfig;

        // Token: 0x04005ED8 RID: 24280
        [SerializeField]
        private VolumeProfile _volumeProfile;

        // Token: 0x04005ED9 RID: 24281
        private Light _directionalLight;

        // Token: 0x04005EDA RID: 24282
        private TopDownCameraLogic _cameraLogic;

        // Token: 0x04005EDB RID: 24283
        private InputManager _inputManager;

        // Token: 0x04005EDC RID: 24284
        private World _world;

        // Token: 0x04005EDD RID: 24285
        private bool _noSkybox;

        // Token: 0x04005EDE RID: 24286
        private bool _freeCamera = true;

        // Token: 0x04005EDF RID: 24287
        private CubemapArray _cubemapArray;

        // Token: 0x04005EE0 RID: 24288
        private Color _backgroundColor;

        // Token: 0x04005EE1 RID: 24289
        private bool _setupCompleted;
    }
}
