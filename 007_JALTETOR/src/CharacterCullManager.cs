/*
 * Decides whether characters are shown or hidden, working with the top-down camera logic, the
 * character manager and game events. It keeps a per-character list of particle systems, each
 * paired with a float, and reacts to character arrival events through OnCharacterArrived.
 */
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class CharacterCullManager : MustCallDestroy, IGameSystemUpdate, IGameSystem
    {
        private readonly TopDownCameraLogic _cameraLogic;
        private readonly CharacterManager _characterManager;
        private readonly GameEvents _gameEvents;
        private bool _showCharacters;
        private bool _forceRefresh;
        /// <summary>
        /// Two cull thresholds, 0.6 and 1.02, bound a range rather than a single cutoff.
        /// </summary>
        private const float kCharacterCullThresholdMin = 0.6f;
        private const float kCharacterCullThresholdMax = 1.02f;
        private float _timeDisabled;
        /// <summary>
        /// Keyed by character instance; each value pairs a ParticleSystem with a float, so one
        /// character can hold several entries.
        /// </summary>
        private System.Collections.Generic.Dictionary<CharacterInstance, System.Collections.Generic.List<System.ValueTuple<UnityEngine.ParticleSystem, float>>> _disabledParticles;
        public bool IsCullingCharacters
        {
            get
            {
                bool result;
                result = default(bool);
                return result;
            }
        }
        public override void Destroy()
        {
        }
        public void OnUpdate()
        {
        }
        private bool CalculateShouldShowCharacters()
        {
            bool result;
            result = default(bool);
            return result;
        }
        private void ShowAllCharacters()
        {
        }
        private void HideAllCharacters()
        {
        }
        private void OnCharacterArrived(CharacterEvents.Character.Arrived arrived)
        {
        }

        public bool IsActive(CharacterInstance arg0) => default;
    }
}
