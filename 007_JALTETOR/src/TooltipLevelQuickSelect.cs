/*
 * Shows a level's display name and its star rank in a quick-select tooltip. Set checks its inputs
 * with assertions, including that the game state machine is initialised and in the frontend state.
 * It then writes the name and passes the rank to SetStars. SetStars hides the stars row for
 * Locked, fills 0 to 3 stars for None through ThreeStars, and shows every remaining star as empty.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR;

public class TooltipLevelQuickSelect : TooltipAnimated
{
    [SerializeField] private TMP_Text _levelNameText;
    [SerializeField] private GameObject _starsContainer;
    [SerializeField] private Star[] _stars;

    public void Set(LevelConfig level, MetagameLevelState state)
    {
        Debug.Assert(level != null,
                     $"{nameof(level)} is null",
                     this);

        // These are Unity assertions: a failure logs a message rather than returning early, so the
        // code below still runs.
        Debug.Assert(GameStateMachine.IsInitialised,
                     $"{nameof(GameStateMachine)} is not initialised, do not call this within Start()",
                     this);
        Debug.Assert(GameStateMachine.Current == GMStateMachine.States.Frontend,
                     $"{nameof(GMStateMachine)} is not in a valid state",
                     this);

        Debug.Assert(state != MetagameLevelState.Invalid,
                     $"{nameof(state)} is invalid",
                     this);

        _levelNameText.text = level.DisplayName;

        SetStars(state.StarRank);
    }

    private void SetStars(LevelStarRank starRank)
    {
        int starCount;

        // Any rank outside the five handled throws ArgumentOutOfRangeException before the stars
        // row is touched.
        switch (starRank)
        {
            case LevelStarRank.Locked:
            {
                _starsContainer.SetActive(false);
                return;
            }
            case LevelStarRank.None:
            {
                // None shows the row with every star empty, which differs from Locked.
                starCount = 0;
                break;
            }
            case LevelStarRank.OneStar:
            {
                starCount = 1;
                break;
            }
            case LevelStarRank.TwoStars:
            {
                starCount = 2;
                break;
            }
            case LevelStarRank.ThreeStars:
            {
                starCount = 3;
                break;
            }
            default:
            {
                throw new ArgumentOutOfRangeException(nameof(starRank), starRank, null);
            }
        }

        _starsContainer.SetActive(true);

        // Example: TwoStars with three stars fills indices 0 and 1, then the second loop empties
        // index 2. _stars must hold at least as many entries as the filled count.
        int i = 0;
        for (; i < starCount; ++i)
        {
            _stars[i].SetFilled(true);
        }
        for (; i < _stars.Length; ++i)
        {
            _stars[i].SetFilled(false);
        }
    }

    /// <summary>
    /// Each star swaps between two child objects, so exactly one of Empty or Filled is active.
    /// </summary>
    [Serializable]
    private class Star
    {
        public GameObject Empty;
        public GameObject Filled;

        public void SetFilled(bool filled)
        {
            Empty.SetActive(!filled);
            Filled.SetActive(filled);
        }
    }
}
