/*
 * UI component holding localized format strings and TextMeshPro text fields for required staff,
 * required rooms and estimated cost, all assigned in the Inspector.
 */
using TMPro;
using I2.Loc;
using UnityEngine;

public class CourseRequirementsWidget : MonoBehaviour
{
    [SerializeField] private LocalizedString _requiredStaffFormat;
    [SerializeField] private LocalizedString _requiredRoomsFormat;
    [SerializeField] private TMP_Text _requiredStaffText;
    [SerializeField] private TMP_Text _requiredRoomsText;
    [SerializeField] private TMP_Text _estimatedCostText;
}
