using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// Spawns a tooltip from its prefab while the pointer is over this object and fills it: with
    /// the set texts, then through the data provider and the listeners.
    /// </summary>
    public class TooltipSpawner : MonoBehaviour
    {
        [SerializeField] private Tooltip _tooltipPrefab;

        /// <summary> Text shown as the tooltip's first line; null shows none. </summary>
        public string text;
        public string Title { get; private set; }
        public string Description { get; private set; }
        public bool EmitShakeOnShow;

        /// <summary> Called with each spawned tooltip, after the texts are set. </summary>
        public UnityEvent<Tooltip> unityEvent = new UnityEvent<Tooltip>();
        public Action<Tooltip> TooltipDataProvider { get; set; }
        public Action<Tooltip> OnTooltipSpawned { get; set; }
        /// <summary> When set, the spawned tooltip is kept inside this screen rect. </summary>
        public Rect? PositionSelfOverride { get; set; }
        /// <summary> When set and false, no tooltip is spawned. </summary>
        public Func<bool> HasTooltip { get; set; }

        /// <summary> The tooltip prefab this spawner shows. </summary>
        public Tooltip Tooltip => _tooltipPrefab;
        /// <summary> The tooltip currently shown, or null. </summary>
        public Tooltip SpawnedTooltip { get; private set; }
        /// <summary> Which of the spawner's texts the tooltip shows (see <see cref="UpdateData"/>). </summary>
        public int DataIndex { get; private set; } = -1;

        /// <summary> Starts the spawner with no tooltip shown. </summary>
        public void Init()
        {
            Hide();
        }

        public void SetDataProvider(Action<Tooltip> provider) => TooltipDataProvider = provider;

        public void SetText(string value) => text = value;

        public void SetText(LocalisedString value) => text = value?.ToString();

        public void SetTooltipText(string value) => text = value;

        public void SetTooltipTitle(string value) => Title = value;

        public void SetTooltipDescription(string value) => Description = value;

        public void UpdateData(int index) => DataIndex = index;

        public Tooltip Show()
        {
            if (_tooltipPrefab == null || (HasTooltip != null && !HasTooltip()))
                return null;
            if (SpawnedTooltip == null)
            {
                SpawnedTooltip = Instantiate(_tooltipPrefab, transform);
                SpawnedTooltip.ThisSpawner = this;
            }
            Fill(SpawnedTooltip);
            _tooltipPrefab.NotifySpawned(SpawnedTooltip);
            return SpawnedTooltip;
        }

        /// <summary> Fills the shown tooltip again, then hands it to the callback. </summary>
        public void RefreshTooltip(Action<Tooltip> onRefreshed = null)
        {
            if (SpawnedTooltip == null)
                return;
            Fill(SpawnedTooltip);
            onRefreshed?.Invoke(SpawnedTooltip);
        }

        private void Fill(Tooltip tooltip)
        {
            if (text != null)
                tooltip.Text = text;
            if (Title != null || Description != null)
                tooltip.Text2 = Description ?? Title;
            TooltipDataProvider?.Invoke(tooltip);
            unityEvent?.Invoke(tooltip);
            OnTooltipSpawned?.Invoke(tooltip);
            if (PositionSelfOverride is Rect clip)
            {
                Vector3 p = tooltip.transform.position;
                tooltip.transform.position = new Vector3(Mathf.Clamp(p.x, clip.xMin, clip.xMax), Mathf.Clamp(p.y, clip.yMin, clip.yMax), p.z);
            }
        }

        public void Hide()
        {
            if (SpawnedTooltip == null)
                return;
            SpawnedTooltip.Close();
            Destroy(SpawnedTooltip.gameObject);
            SpawnedTooltip = null;
        }

        private void OnDisable() => Hide();

        /// <summary> Hides the tooltip and drops the data provider. </summary>
        public void Destroy()
        {
            Hide();
            TooltipDataProvider = null;
        }
    }
}
