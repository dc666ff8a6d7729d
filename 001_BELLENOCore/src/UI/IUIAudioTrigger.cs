/*
 * Lets a UI element expose a settable sound callback.
 */
using System;

namespace BELLENO.Core.UI
{
    public interface IUIAudioTrigger
    {
        Action onTriggerSound {get; set;}
    }
}
