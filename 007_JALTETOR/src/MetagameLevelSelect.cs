using System;
using System.Collections.Generic;
using JALTETOR.Save;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level-select menu of the metagame map: an inspector for each level it lists.
    /// </summary>
    public class MetagameLevelSelect : MenuBase
    {
        /// <summary>
        /// The inspector each level's own is made from, beside it.
        /// </summary>
        [SerializeField]
        private MetagameLevelInspector _levelInspectorTemplate;

        private readonly List<MetagameLevelInspector> _levelInspectors = new List<MetagameLevelInspector>();

        public LevelConfig SelectedLevel { get; private set; }

        /// <summary>
        /// Opens on the levels, each in an inspector named after it and set up for it; a level's
        /// Start hands the level to loadLevel (the level's full config, which the inspector would
        /// hand, is loaded only when the level starts).
        /// </summary>
        public void Setup(IReadOnlyList<LevelLiteConfig> levels, SaveSystem saveSystem, Action<LevelLiteConfig, LevelLoadMode> loadLevel)
        {
            OpenMenu();
            foreach (var inspector in _levelInspectors)
                Destroy(inspector.gameObject);
            _levelInspectors.Clear();

            foreach (var level in levels)
            {
                var inspector = Instantiate(_levelInspectorTemplate, _levelInspectorTemplate.transform.parent);
                inspector.gameObject.name = level.AddressableAssetName;
                inspector.OpenMenu();
                inspector.Init(saveSystem, this);
                inspector.SetupForLevel(level, null, (_, loadMode) => loadLevel(level, loadMode));
                _levelInspectors.Add(inspector);
            }
        }

        public void OnLevelSelected(LevelConfig config)
        {
            SelectedLevel = config;
        }

        public void FocusOnTimelineScroller()
        {
        }
    }
}
