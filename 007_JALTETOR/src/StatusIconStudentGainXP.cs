/*
 * Shows a student's XP gain. OnUpdate copies the leading part of the emitter's text into a label,
 * and Set maps a donation to a level against ascending thresholds, playing a level-up animation
 * when the level rises.
 */
using System;
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
    public class StatusIconStudentGainXP : StatusIcon, IStatusIconUpdate
    {
        [SerializeField] private TMP_Text _text = null;
        [SerializeField] private TMP_Text _textDonation = null;
        [SerializeField] private Animator _animator = null;

        [SerializeField] private int[] _donationLevels = new int[0];

        private const string STATE_EXIT = "EXIT";
        private static readonly int LevelUpParam = Animator.StringToHash("LevelUp");
        private static readonly int LevelParam = Animator.StringToHash("Level");

        private int _prevLevel = 0;

        /// <summary>
        /// The level counts the thresholds met before the first one above the donation: with
        /// thresholds 10, 50 and 100, a donation of 60 gives level 2; a null or empty array gives
        /// 0.
        /// </summary>
        public void Set(int donation)
        {
            int level = 0;
            if(_donationLevels != null && _donationLevels.Length > 0)
            {
                foreach(int lowestPossibleDonationAmount in _donationLevels)
                {
                    if(donation < lowestPossibleDonationAmount) break;
                    level += 1;
                }
            }

            this._textDonation.text = donation.ToString();

            // A rise from a nonzero level fires LevelUp without writing Level; every other case,
            // including the first call, sets Level directly.
            if (0 < _prevLevel && _prevLevel < level)
            {
                _animator.SetTrigger(LevelUpParam);
            }
            else
            {
                _animator.SetInteger(LevelParam, level);
            }
            _prevLevel = level;
        }

        public void OnUpdate()
        {
            if (Emitter is EmitStudentGainXP emitter)
            {
                var textToDisplay = emitter.GetText();

                // Replace numbers with clumsy coding 
                var sp = textToDisplay.Split("{0}".ToCharArray())[0];
                _text.SetText(sp);

            }
        }
        public override bool HasTimedOut()
        {
            // Reports a timeout on every check.
            return true;
        }
    }
}
