/*
 * Declares an animation motion definition that collects its clips and picks a MotionDefClip for
 * AnimationParameters. It also validates data, adds or removes extension definitions and yields a
 * random range.
 */
namespace JALTETOR
{
    using System.Collections.Generic;
    using BELLENO.Core.Utils;
    using UnityEngine;

    public interface IMotionDefinition
    {
        float GetRandomRangeRecursive();

        /// <summary>
        /// Both GetClips overloads take the list by ref, so an implementer may fill or replace the
        /// caller's list.
        /// </summary>
        void GetClips(ref List<AnimationClip> clips);

        void GetClips(ref List<string> clips);

        void GetItemClips(ref List<string> clips);

        MotionDefClip GetClipDef(AnimationParameters parameters);

        bool IsNull();

        void ValidateData(IValidateData data, bool withRuntimeLog);

        void AddExtension(IMotionDefinition motionReference);

        void RemoveExtension(IMotionDefinition motionReference);

        bool RefreshItemFakeIdle(bool value);
    }
}
