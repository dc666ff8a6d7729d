/*
 * Interface whose Create builds a goal Instance for a character with a completion callback; each
 * Instance is torn down through its abstract Destroy.
 */
using System;
using BELLENO.Core;

namespace JALTETOR
{
    public interface ActionCharacterGoal
    {
        Instance Create(CharacterInstance character, Action onComplete);

        public abstract class Instance
        {
            protected Action OnComplete;
            protected CharacterInstance Character;

            public abstract void Destroy();
        }
    }
}
