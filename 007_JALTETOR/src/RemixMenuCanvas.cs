using System;
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR {
public partial class RemixMenuCanvas : MonoBehaviour
{
    [SerializeField] private Canvas _canvas;

    private void OnEnable()
    {
        // Exceptions from Singleton.Get are swallowed, so enabling this canvas before the
        // RemixController exists just skips the subscription.
        try
        {           
            Singleton.Get<RemixController>().RemixStateChanged += OnRemixStateChanged;
        }
        catch (Exception)
        {
        }
    }
    
    private void OnDisable()
    {
        // Swallowed the same way, so disabling during teardown never throws.
        try
        {
            Singleton.Get<RemixController>().RemixStateChanged -= OnRemixStateChanged;
            
        }
        catch (Exception)
        {
        }
    }
}
}
