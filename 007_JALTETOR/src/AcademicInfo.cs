using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// How an academic subject or event shows on the timetable: its icon.
    /// </summary>
    public class AcademicInfo
    {
        public AssetReferenceAtlasedSprite Icon;
    }
}
