// Stand-in for the HBAO ambient occlusion render feature, not the real one: only the members this project calls.
using UnityEngine;

/// <summary>
/// The horizon-based ambient occlusion pass: its settings, its surface data and whether it runs.
/// </summary>
public class HBAORenderFeature
{
    public class Settings
    {
        public float directLightingStrength;
    }

    public class SurfaceData
    {
        public Vector3 shaderDataBias;
    }

    public class SurfaceDataPass
    {
        public SurfaceData surfaceData = new SurfaceData();
    }

    public bool isActive { get; set; } = true;
    public Settings settings = new Settings();
    public SurfaceDataPass surfaceDataPass = new SurfaceDataPass();

    /// <summary>
    /// The world matrix and settings last copied to the ambient occlusion pass.
    /// </summary>
    public Matrix4x4 AmbientOcclusionMatrix { get; private set; }
    public Settings AmbientOcclusionSettings { get; private set; }

    /// <summary>
    /// True once SetPipeline has put the feature into the render pipeline.
    /// </summary>
    public bool InPipeline { get; private set; }

    public void SetActive(bool active) => isActive = active;

    public void SetPipeline() => InPipeline = true;

    public void CopyToAmbientOcclusion(Matrix4x4 matrix, Settings aoSettings)
    {
        AmbientOcclusionMatrix = matrix;
        AmbientOcclusionSettings = aoSettings;
    }

    public void Destroy()
    {
        isActive = false;
        InPipeline = false;
    }
}
