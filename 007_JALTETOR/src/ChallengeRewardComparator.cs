using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shows how a challenge reward option compares with the others.
    /// </summary>
    public class ChallengeRewardComparator : MonoBehaviour
    {
    }
}
