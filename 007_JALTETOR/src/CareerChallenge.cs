/*
 * Lists the progress states of a career challenge and a serialisable pool of challenge
 * definitions.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Unity serialises enums as their integer values, so reordering these states would change the
    /// meaning of values already stored.
    /// </summary>
    public enum CareerChallengeStatus
    {
        InProgress,
        Completed,
        Claimed
    }

    [Serializable]
    public class CareerChallengesSettings
    {
        public List<CareerChallengeDefinition> CareerChallengesPool;
    }
}
