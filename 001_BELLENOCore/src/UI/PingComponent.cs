using UnityEngine;
using BELLENO.Core.Audio;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// Flags a screen element for attention, with options for the ping's parent, its draw order,
    /// registration and an optional sound.
    /// </summary>
    public class PingComponent : MonoBehaviour
    {
        public string ReferenceName;

        [SerializeField]
        private GameObject _pingPrefab;

        [SerializeField]
        private RectTransform _pingParent;

        [SerializeField]
        private bool _showPingAtBack;

        [SerializeField]
        private bool _doNotRegister;

        [SerializeField]
        private bool _playSound = false;

        [SerializeField]
        private string[] _sfx = { "SFX.UI.Objective.Ping" };

        private GameObject _ping;
        private AudioEmitter _audio;

        private bool _isPinging;

        /// <summary>
        /// Exposes _doNotRegister as set in the inspector.
        /// </summary>
        public bool DoNoRegister => _doNotRegister;

        private void OnDestroy()
        {
            // Stops any running ping when this component is destroyed.
            StopPing();
        }

        public void StartPing()
        {
        }

        public void StopPing()
        {
        }

        /// <summary>
        /// The icon the ping shows (null for none), kept for the ping the component spawns.
        /// </summary>
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite Icon { get; private set; }

        /// <summary>
        /// The number the ping shows.
        /// </summary>
        public int Value { get; private set; }

        public bool Visible
        {
            get => _isPinging;
            set
            {
                if (value) StartPing(); else StopPing();
                _isPinging = value;
            }
        }

        public void SetValue(int value)
        {
            Value = value;
        }

        /// <summary>
        /// Clears the ping; true when one was showing.
        /// </summary>
        public bool ClearPing()
        {
            bool wasPinging = _isPinging;
            Value = 0;
            Visible = false;
            return wasPinging;
        }

        public void UpdateIcon(UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite icon)
        {
            Icon = icon;
        }

        /// <summary>
        /// Set while the data the ping reports on has changed since it was last shown.
        /// </summary>
        public bool PingUpdatedData { get; set; }

        /// <summary>
        /// Asks the rule whether to ping: a rule with a reason shows the ping (with the icon, when
        /// given), an empty one clears it.
        /// </summary>
        public void Ping(object source, UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite icon, System.Func<PingRule> rule)
        {
            PingRule result = rule != null ? rule() : null;
            if (result == null || string.IsNullOrEmpty(result.Reason))
            {
                ClearPing();
                return;
            }
            if (icon != null)
                UpdateIcon(icon);
            Visible = true;
        }
    }
}
