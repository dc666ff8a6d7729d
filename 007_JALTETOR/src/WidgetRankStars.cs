/*
 * Lights a given number of rank stars and shows or hides the new-title highlight, with every
 * change going through SetCount.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> A row of rank stars; a new job title shows the last star highlighted. </summary>
    public class WidgetRankStars : Widget
    {
        [SerializeField] private List<GameObject> _stars = new List<GameObject>();
        [SerializeField] private GameObject _newTitleHighlight;

        public int Count { get; private set; }

        public void SetCount(int count, bool highlightNew = false)
        {
            Count = count;
            // Stars are lit by index, so a count of 2 with five stars lights indices 0 and 1; a
            // count of zero or less hides all of them.
            for (int i = 0; i < _stars.Count; i++)
                if (_stars[i] != null)
                    _stars[i].SetActive(i < count);
            if (_newTitleHighlight != null)
                _newTitleHighlight.SetActive(highlightNew);
        }

        /// <summary>
        /// Because highlightNew defaults to false, this also hides the new-title highlight.
        /// </summary>
        public void ClearStars() => SetCount(0);

        public override void Destroy()
        {
        }
    }
}
