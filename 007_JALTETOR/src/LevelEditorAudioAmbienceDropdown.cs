/*
 * A Unity component that holds a serialized Image reference, and its per-frame Update callback has
 * an empty body.
 */
using BELLENO.Core.Audio;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR;

public class LevelEditorAudioAmbienceDropdown : MonoBehaviour
{
    [SerializeField] private Image _image;
    
    private void Update() {}
}
