namespace JALTETOR
{
    /// <summary>
    /// The construction of a lighting rig (LightingManager.CreateLightingRig), which LightingRig.cs
    /// does not declare.
    /// </summary>
    public partial class LightingRig
    {
        public LightingRig(LightingManagerConfig lightingManagerConfig, LightingConfig lightingConfig, ILightingRigController rigController)
        {
            _lightingManagerConfig = lightingManagerConfig;
            _lightingConfig = lightingConfig;
            _rigController = rigController;
        }
    }
}
