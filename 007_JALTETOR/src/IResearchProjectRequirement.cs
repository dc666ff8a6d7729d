/*
 * Declares a research requirement that is checked against a ResearchProject and shown with an icon
 * and text.
 */
namespace JALTETOR
{
    using UnityEngine.AddressableAssets;

    public interface IResearchProjectRequirement 
    {
        bool IsValid(ResearchProject project);

        AssetReferenceAtlasedSprite Icon { get; }

        string DisplayText { get; }
    }
}
