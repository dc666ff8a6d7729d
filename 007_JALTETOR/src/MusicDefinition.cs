/*
 * Asset for one song: localised song and artist names, album art as an Addressables sprite
 * reference, and four separate audio clips for bass, melody, percussion and rhythm.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class MusicDefinition : ScriptableObjectWithID
    {
        public LocalisedString SongName;
        public LocalisedString ArtistName;
        public AssetReferenceSprite AlbumArt;

        public AudioClip Bass;
        public AudioClip Melody;
        public AudioClip Percussion;
        public AudioClip Rhythm;
    }
}
