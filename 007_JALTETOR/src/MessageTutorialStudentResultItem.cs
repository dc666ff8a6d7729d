/*
 * A MonoBehaviour that holds inspector-set number, name, level and progress labels, a progress bar
 * and a highlight image. Its Setup receives a StudentInstance, a number and a failed flag.
 */
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using UnityEngine.UI;

namespace JALTETOR;

public class MessageTutorialStudentResultItem : MonoBehaviour
{
    [SerializeField]
    private TMP_Text _numberText;

    [SerializeField]
    private TMP_Text _nameText;

    [SerializeField]
    private ProgressBar _progressBar;

    [SerializeField]
    private TMP_Text _progressBarText;

    [SerializeField]
    private TMP_Text _levelText;

    [SerializeField]
    private Image _highlighter;

    public void Setup(StudentInstance student, int number, bool failed)
    {
    }
}
