using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The inspector menu for choosing a staff member.
    /// </summary>
    public class InspectorSelectStaffMenu : MonoBehaviour
    {
    }
}
