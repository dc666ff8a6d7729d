using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the characters on campus.
    /// </summary>
    public class CharacterManager : MonoBehaviour
    {
        public enum VisitorListAccess
        {
            PatientOnly
        }

        public static CharacterManager _instance;

        public static CharacterManager Instance => _instance;
    }
}
