using UnityEngine;

namespace JALTETOR
{
    public class ChallengeInspectionUI_Appraisal : MonoBehaviour
    {
    }
}
