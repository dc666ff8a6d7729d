/*
 * Asset config for character photos: animator controllers for male and female characters, a pose
 * count, focus and camera offsets, and background material and texture.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class CharacterPhotoConfig : ScriptableObjectWithID
    {
        public RuntimeAnimatorController AnimGraphMale;
        public RuntimeAnimatorController AnimGraphFemale;
        public int NumberOfPoses;
        public Vector3 FocusOffset;
        public Vector3 CameraOffset;
        /// <summary>
        /// Backgrounds are set in the inspector but exposed only through read-only properties.
        /// </summary>
        [SerializeField] private Material _backgroundMaterial;
        [SerializeField] private Texture2D _defaultBackgroundTexture;
        public Material BackgroundMaterial => _backgroundMaterial;
        public Texture2D DefaultBackgroundTexture => _defaultBackgroundTexture;
    }
}
