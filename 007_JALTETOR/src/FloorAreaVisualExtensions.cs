using UnityEngine;

namespace JALTETOR
{
    /// <summary> Small helpers the floor area visuals use on engine objects. </summary>
    public static class FloorAreaVisualExtensions
    {
        /// <summary> The material as a renderer takes it: the material itself. </summary>
        public static Material Wrap(this Material material) => material;

        /// <summary> The material behind a renderer's material: the material itself. </summary>
        public static Material Unwrap(this Material material) => material;

        public static Texture2D Unwrap(this Texture texture) => texture as Texture2D;

        public static void SetLocalPositionY(this Transform transform, float y)
        {
            var position = transform.localPosition;
            position.y = y;
            transform.localPosition = position;
        }

        public static void SetScaleY(this Component component, float y)
        {
            var scale = component.transform.localScale;
            scale.y = y;
            component.transform.localScale = scale;
        }

        public static int ToInt(this bool value) => value ? 1 : 0;

        public static byte AsByte(this bool value) => value ? (byte)1 : (byte)0;

        /// <summary> Destroys the object when there is one. </summary>
        public static void SafeDestroyGameObject(this GameObject gameObject)
        {
            if (gameObject != null)
                Object.Destroy(gameObject);
        }

        public static void DestroyGameObject<T>(this T obj) where T : Object
        {
            if (obj != null)
                Object.Destroy(obj);
        }
    }
}
