/*
 * A MessagePopupUI variant whose inspector-set objects are grouped into sections, each with a
 * title object and a body object: course info, room info, requirements, student results, and
 * janitor, teacher and assistant skills. Setup overrides the base version that Show calls. Four
 * private helpers each take a MessageTutorialDefinition, one for each of the course, room,
 * requirement and student-result sections. Extra courses use the nested CourseUI struct. Four
 * runtime sprite handles sit beside the course, room and two requirement images.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using UnityEngine.UI;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

public class MessageTutorialUI : MessagePopupUI
{
    [SerializeField]
    private GameObject _courseInfoTitle;

    [SerializeField]
    private GameObject _courseInfoBody;

    [SerializeField]
    private Image _courseIcon;

    [SerializeField]
    private TMP_Text _courseNameText;

    /// <summary>
    /// Each entry groups a root object with its icon and name, so several extra courses can be
    /// wired in the inspector as one array.
    /// </summary>
    [SerializeField]
    private CourseUI[] _extraCourses;

    [SerializeField]
    private GameObject _courseIntakePanel;

    [SerializeField]
    private ProgressBar _studentIntakeProgressBar;

    [SerializeField]
    private TMP_Text _studentIntakeText;

    [SerializeField]
    private GameObject _supplementalDescripionBody;

    [SerializeField]
    private TMP_Text _supplementalDescripionText;

    [SerializeField]
    private GameObject _roomInfoTitle;

    [SerializeField]
    private GameObject _roomInfoBody;

    [SerializeField]
    private Image _roomIcon;

    [SerializeField]
    private TMP_Text _roomNameText;

    [SerializeField]
    private GameObject _requirementsTitle;

    [SerializeField]
    private GameObject _requirementsBody;

    [SerializeField]
    private Image _requirementIcon1;

    [SerializeField]
    private Image _requirementIcon2;

    [SerializeField]
    private TMP_Text _requirementText1;

    [SerializeField]
    private TMP_Text _requirementText2;

    [SerializeField]
    private GameObject _studentResultsTitle;

    [SerializeField]
    private GameObject _studentResultsBody;

    [SerializeField]
    private GameObject _studentResultsContainer;

    [SerializeField]
    private GameObject _studentResultItemPrefab;

    [SerializeField]
    private GameObject _janitorSkillsTitle;

    [SerializeField]
    private GameObject _janitorSkillsBody;

    [SerializeField]
    private GameObject _teacherSkillsTitle;

    [SerializeField]
    private GameObject _teacherSkillsBody;

    [SerializeField]
    private GameObject _assistantSkillsTitle;

    [SerializeField]
    private GameObject _assistantSkillsBody;

    [SerializeField]
    private TMP_Text _textClassList;

    [SerializeField]
    private TMP_Text _textSummary;

    /// <summary>
    /// These fields are private and have no SerializeField, so Unity does not save them and they
    /// hold state only while the pop-up exists.
    /// </summary>
    private SpriteAsyncOperationHandle _courseIconOperationHandle;

    private SpriteAsyncOperationHandle _roomIconOperationHandle;

    private SpriteAsyncOperationHandle _requirementIcon1OperationHandle;

    private SpriteAsyncOperationHandle _requirementIcon2OperationHandle;

    public override void Setup(MessagePopup message)
    {
    }

    private void SetupCourseInfo(MessageTutorialDefinition definition)
    {
    }

    private void SetupRoomInfo(MessageTutorialDefinition definition)
    {
    }

    private void SetupRequirementsInfo(MessageTutorialDefinition definition)
    {
    }

    private void SetupStudentResults(MessageTutorialDefinition definition)
    {
    }

    /// <summary>
    /// This replaces the base CloseMenu, which both Choose and the close-input handler call, so
    /// those close requests reach this override.
    /// </summary>
    public override void CloseMenu([Optional] IHUDElement requestFrom)
    {
    }

    public MessageTutorialUI()
    {
    }

    /// <summary>
    /// Marked Serializable so Unity saves each element of the _extraCourses array and shows it in
    /// the inspector.
    /// </summary>
    [Serializable]
    public struct CourseUI
    {
        public GameObject Root;

        public Image Icon;

        public TMP_Text Name;
    }
}
