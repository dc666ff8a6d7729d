/*
 * An abstract serializable base for challenge effects. Each subclass builds a runtime instance for
 * a given challenge, with a flag set when it is restored from a save, and checks its own data
 * against an asset.
 */
namespace JALTETOR
{
    using BELLENO.Core.Utils;
    using UnityEngine;

    [System.Serializable]
    public abstract class ChallengeEffect
    {
        public abstract ChallengeEffectInstance Create(Challenge challenge, bool bIsRestoringFromSave);
        public abstract void                    ValidateData(IValidateData validateData, bool withRuntimeLog, Object asset);
    }
}
