using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// List item that offers to create a new course.
    /// </summary>
    public class NewCourseView : MonoBehaviour
    {
    }
}
