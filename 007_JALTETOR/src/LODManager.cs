using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The level-of-detail parts of one item's game object.
/// </summary>
public class LODManager
{
    public readonly List<LODManagerPart> AllParts = new List<LODManagerPart>();

    public bool AreAllPartsCreated { get; set; }
}
