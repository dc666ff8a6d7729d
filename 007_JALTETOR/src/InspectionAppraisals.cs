/*
 * Defines inspection appraisal types, each overriding InspectionAppraisal's Appraise and
 * GetSummary, with empty abstract staff and student bases grouping some of them. Private
 * serialized fields carry per-asset settings, but every Appraise here returns 0 whatever character
 * and room it gets, and every GetSummary returns null.
 */
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

public class InspectionAppraisal_Environment : InspectionAppraisal
{
    /// <summary>
    /// [SerializeField] lets Unity save this private field and show it in the inspector, so each
    /// asset sets its own attribute without exposing it to other code.
    /// </summary>
    [SerializeField]
    private EnvironmentAttributeMap.Attribute _attribute;

    [SerializeField]
    private LocalisedString _summary;

    /// <summary>
    /// Returns 0 for any character and room, including null, without reading _attribute.
    /// </summary>
    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    /// <summary>
    /// Returns null instead of text from _summary, so a caller showing the summary gets no string.
    /// </summary>
    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_RoomPrestige : InspectionAppraisal
{
    [SerializeField]
    private int _maxLevel;

    [SerializeField]
    private LocalisedString _summary;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
/// <summary>
/// Adds no members; it only gives the staff appraisals below a shared base type.
/// </summary>
public abstract class InspectionAppraisal_Staff : InspectionAppraisal
{
}
public abstract class InspectionAppraisal_Student : InspectionAppraisal
{
}
public class InspectionAppraisal_StaffAttribute : InspectionAppraisal_Staff
{
    [SerializeField]
    private EAttribute _attribute;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
/// <summary>
/// Has no serialized fields, so every asset of this type is configured identically.
/// </summary>
public class InspectionAppraisal_StaffRank : InspectionAppraisal_Staff
{
    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_StudentAttribute : InspectionAppraisal_Student
{
    [SerializeField]
    private EAttribute _attribute;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_StudentAssessmentScore : InspectionAppraisal_Student
{
    /// <summary>
    /// Course is stored as a plain int in the asset; Appraise does not read it.
    /// </summary>
    [SerializeField]
    private int _course;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_ItemMaintenance : InspectionAppraisal
{
    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_Economic : InspectionAppraisal
{
    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_StudentRelationship : InspectionAppraisal_Student
{
    [SerializeField]
    private ERelationType _relationshipType;

    /// <summary>
    /// Stored as a float here, unlike the int _maxLevel of InspectionAppraisal_RoomPrestige;
    /// neither is read by its Appraise.
    /// </summary>
    [SerializeField]
    private float _maxLevel;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
public class InspectionAppraisal_ClubPrestige : InspectionAppraisal
{
    [SerializeField]
    private int _clubDefinition;

    [SerializeField]
    private float _maxLevel;

    public override float Appraise(CharacterInstance character, RoomInstance room)
    {
        return 0f;
    }

    public override string GetSummary()
    {
        return null;
    }
}
