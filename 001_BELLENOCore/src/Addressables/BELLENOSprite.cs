using UnityEngine;

namespace BELLENO.Core.Addressables;

/// <summary>
/// A sprite handed on by a finished sprite load; it stands wherever a Sprite is wanted.
/// </summary>
public readonly struct BELLENOSprite
{
    public readonly Sprite Sprite;

    public BELLENOSprite(Sprite sprite)
    {
        Sprite = sprite;
    }

    public static implicit operator Sprite(BELLENOSprite sprite) => sprite.Sprite;
}
