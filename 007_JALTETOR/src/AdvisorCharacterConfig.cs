/*
 * Scriptable asset supplying an advisor's animator controller and an empty animation clip.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class AdvisorCharacterConfig : ScriptableObjectWithID
    {
        public RuntimeAnimatorController AdvisorAnimationController;
        public AnimationClip AdvisorEmptyClip;
    }
}
