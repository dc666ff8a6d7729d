// Stand-in for the Unity engine's UnityEngine.Camera, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A camera's settings and the projection maths between screen, viewport and world; renders nothing.</summary>
    public class Camera : Behaviour
    {
        public enum MonoOrStereoscopicEye
        {
            Left = 0,
            Right = 1,
            Mono = 2
        }

        private static readonly List<Camera> s_All = new List<Camera>();

        public Camera()
        {
            s_All.Add(this);
        }

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in s_All)
                {
                    if (c != null && c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                }
                return null;
            }
        }

        public static Camera current { get; internal set; }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public CameraType cameraType { get; set; } = CameraType.Game;

        public int pixelWidth => targetTexture != null ? targetTexture.width : (int)(Screen.width * rect.width);
        public int pixelHeight => targetTexture != null ? targetTexture.height : (int)(Screen.height * rect.height);
        public Rect pixelRect { get => new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); set => rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        public float aspect { get => m_Aspect ?? (pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight); set => m_Aspect = value; }
        private float? m_Aspect;

        public Matrix4x4 worldToCameraMatrix => Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * transform.worldToLocalMatrix;

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_Projection.HasValue) return m_Projection.Value;
                if (orthographic) return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
            set => m_Projection = value;
        }

        private Matrix4x4? m_Projection;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 view = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(view.x, view.y, view.z, 1f);
            float w = clip.w == 0f ? 1f : clip.w;
            return new Vector3(clip.x / w * 0.5f + 0.5f, clip.y / w * 0.5f + 0.5f, -view.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth + pixelRect.x, v.y * pixelHeight + pixelRect.y, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Matrix4x4 inverse = (projectionMatrix * worldToCameraMatrix).inverse;
            float ndcX = position.x * 2f - 1f, ndcY = position.y * 2f - 1f;
            Vector3 near = inverse.MultiplyPoint(new Vector3(ndcX, ndcY, -1f));
            Vector3 far = inverse.MultiplyPoint(new Vector3(ndcX, ndcY, 1f));
            Vector3 dir = (far - near).normalized;
            Vector3 camPos = transform.position;
            Vector3 fwd = transform.forward;
            float along = Vector3.Dot(dir, fwd);
            if (orthographic) return near + dir * (position.z - nearClipPlane);
            return camPos + dir * (along == 0f ? position.z : position.z / along);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3((position.x - pixelRect.x) / pixelWidth, (position.y - pixelRect.y) / pixelHeight, position.z);
        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

        public Ray ViewportPointToRay(Vector3 pos)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(pos.x, pos.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(pos.x, pos.y, farClipPlane));
            return new Ray(orthographic ? near : transform.position, far - near);
        }

        public Ray ScreenPointToRay(Vector3 pos) => ViewportPointToRay(ScreenToViewportPoint(pos));

        public void CalculateFrustumCorners(Rect viewport, float z, MonoOrStereoscopicEye eye, Vector3[] outCorners)
        {
            float halfHeight = orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float halfWidth = halfHeight * aspect;
            float x0 = (viewport.xMin * 2f - 1f) * halfWidth, x1 = (viewport.xMax * 2f - 1f) * halfWidth;
            float y0 = (viewport.yMin * 2f - 1f) * halfHeight, y1 = (viewport.yMax * 2f - 1f) * halfHeight;
            outCorners[0] = new Vector3(x0, y0, z);
            outCorners[1] = new Vector3(x0, y1, z);
            outCorners[2] = new Vector3(x1, y1, z);
            outCorners[3] = new Vector3(x1, y0, z);
        }

        public void Render()
        {
        }
    }
}
