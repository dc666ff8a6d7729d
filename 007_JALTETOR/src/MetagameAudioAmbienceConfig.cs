/*
 * Asset describing an ambience grid: its Width and Height, the ambience audio events, a material
 * reference for editing visuals and the per-cell data.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class MetagameAudioAmbienceConfig : ScriptableObjectWithID
    {
        public int Width;
        public int Height;

        public AmbienceAudioEvent[] AmbienceEvents;

        public AssetReferenceT<Material> MaterialEditVisual;
        public LevelScenarioV2.AmbienceCellsArray Cells;
    }
}
