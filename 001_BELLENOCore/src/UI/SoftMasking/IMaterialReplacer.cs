/*
 * Maps a material to a replacement and exposes an integer Order.
 */
using UnityEngine;

namespace BELLENO.Core.UI.SoftMasking
{
    public interface IMaterialReplacer
    {
        int Order { get; }
        Material Replace(Material material);
    }
}
