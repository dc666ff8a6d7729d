/*
 * Holds a read-only campus state and a dictionary mapping each renderer to a Vector3 scale.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

public class OverlayRenderablesHandler
{
    private readonly CampusState _campusState;

    private Dictionary<Renderer, Vector3> _rendererScales;

    public void HideRenderables()
    {
        
    }

    public void ShowRenderables()
    {
        
    }
}
