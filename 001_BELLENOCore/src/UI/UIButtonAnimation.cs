/*
 * Asset base whose Create builds a runtime animation instance for one button's RectTransform.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.UI
{
    public abstract class UIButtonAnimation : ScriptableObjectWithID
    {
        public abstract UIButtonAnimationInstance Create(RectTransform root);
    }
}
