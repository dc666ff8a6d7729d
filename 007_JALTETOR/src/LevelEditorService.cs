using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's camera and the layer masks of its gizmos, one per plot layer.
    /// </summary>
    public class LevelEditorService
    {
        private static readonly LevelEditorService _instance = new LevelEditorService();

        public static LevelEditorService Get() => _instance;

        public CameraData LevelEditorCameraData = new CameraData();

        public int[] GizmoLayerMasks = new int[System.Enum.GetValues(typeof(Plot.Layer)).Length];

        public class CameraData
        {
            public Camera m_gameCamera;
        }
    }
}
