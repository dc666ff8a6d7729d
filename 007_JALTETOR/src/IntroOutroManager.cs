using System;

namespace JALTETOR
{
    /// <summary>
    /// Plays the intro and outro sequences; tells its listeners when a sequence is done.
    /// </summary>
    public class IntroOutroManager
    {
        public static IntroOutroManager Instance { get; private set; }

        /// <summary>
        /// Raised when a sequence ends: whether to prompt a save, and the prompt's selection callback.
        /// </summary>
        public event Action<bool, Action<int>> Done;

        public IntroOutroManager()
        {
            Instance = this;
        }

        public void Update()
        {
        }

        public void LateUpdate()
        {
        }
    }
}
