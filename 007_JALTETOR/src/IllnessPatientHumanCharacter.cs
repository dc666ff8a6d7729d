using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The character component of a patient with an illness.
    /// </summary>
    public class IllnessPatientHumanCharacter : MonoBehaviour
    {
    }
}
