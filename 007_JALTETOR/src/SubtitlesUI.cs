/*
 * A MonoBehaviour that holds the subtitle text, its panel, a default anchor and a list of extra
 * anchors. It also carries styling options: background markup, a background image with borders and
 * a damp time for moving the text. The per-frame Update sits alongside helpers for text height,
 * background size and text position.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class SubtitlesUI : MonoBehaviour
    {
        [SerializeField] private TMP_Text _text;
        [SerializeField] private GameObject _subtitlesPanel;
        [SerializeField] private GameObject _subtitlesDefaultAnchor;
        [SerializeField] private bool _useTextBGMarkup;
        /// <summary>
        /// Markup string, switched on or off by _useTextBGMarkup.
        /// </summary>
        [SerializeField] private string _textBGMarkupString;
        [SerializeField] private bool _showTextBGImage;
        [SerializeField] private bool _concatenateDisplayLinesForTMPro;
        [SerializeField] private Image _bgImage;
        /// <summary>
        /// Padding around the text for the background image, vertical and horizontal separately.
        /// </summary>
        [SerializeField] private float _bgImageBorderTopBottom;
        [SerializeField] private float _bgImageBorderLeftRight;
        [SerializeField] private float _textPositionDampTime;
        /// <summary>
        /// Component and RectTransform taken from the default anchor object.
        /// </summary>
        private SubtitlesAnchor _defaultAnchorComponent;
        private RectTransform _defaultAnchorRectTransform;
        private float _targetTextPanelPositionY;
        private float _currentTextHeight;
        private List<SubtitlesAnchor> _subtitlesAnchorComponents;
        /// <summary>
        /// Velocity carried from frame to frame by the position damping.
        /// </summary>
        private Vector3 _positionDampVelocity;

        public void Setup()
        {
        }

        public void AddRootGameObjectForAnchors(GameObject gameObject)
        {
        }

        /// <summary>
        /// Public and separate from OnDestroy, which Unity calls itself when the object is
        /// destroyed.
        /// </summary>
        public void Destroy()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnSubtitlesOnChange(bool bOn)
        {
        }

        private void OnSubtitleChanged(Subtitle subtitle)
        {
        }

        private void Update()
        {
        }

        private void UpdateCurrentTextHeight()
        {
        }

        private void UpdateBGImageSize()
        {
        }

        private void UpdateSubtitlesTextScreenPosition()
        {
        }

        private bool ShouldUseExternalAnchor()
        {
            // Reports false no matter what anchors are registered.
            return false;
        }

        private GameObject GetControllingActiveGameObject()
        {
            return null;
        }
    }
}
