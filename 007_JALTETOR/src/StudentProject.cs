/*
 * Tracks one student project within a course: a progress value, a quality level, an assigned item,
 * and a separate progress item with its visual components, plus handlers for class, course and
 * academic-year campus events. The definition is readonly and Course has only a getter, so both
 * are fixed once the object is built. Progress and QualityLevel have private setters, so other
 * classes can change them only through this class's methods, such as RestoreFromSave.
 */
using System;
using JALTETOR.BuildEvents.Build;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Serialization;

namespace JALTETOR
{
  public class StudentProject : MustCallDestroy
  {
    public readonly StudentProjectDefinition Definition;
    private GameItemInstance _assignedItem = null;
    public float Progress { get; private set; }
    public int CurrentPart => default;
    private int NumberOfParts => default;
    private bool IsComplete => default;
    public int QualityLevel { get; private set; }
    public CourseInstance Course { get; }
    public StudentProjectProgressVisualComponent ProgressItemVisual { get; private set; }
    public AnimationDefinition[] CompleteAnimation => default;
    public string Name => default;
    public GameItemInstance ProgressItem => default;
    public GameItemInstance AssignedItem => default;
    /// <summary>
    /// There are two project visual references, one held for the destroyed look of the project.
    /// </summary>
    private StudentProjectVisualComponent _projectVisual = null;
    private StudentProjectVisualComponent _projectVisualDestroyed = null;
    private GameItemInstance _progressItem = null;

    public void RestoreFromSave( float progress, int qualityLevel )
    { }

    public void AssignItem( GameItemInstance item )
    { }

    public void UnassignItem()
    { }

    public void Reset()
    { }

    public override void Destroy()
    { }

    private void SetupProgressItem()
    { }

    private void DestroyProgressItem()
    { }

    public void ClearProgressItem()
    { }

    /// <summary>
    /// The XP level is passed with in, so it arrives by readonly reference and this method cannot
    /// reassign the caller's value.
    /// </summary>
    public void OnStudentContributed( in XPLevel xpLevel )
    { }

    private void OnYearEnd( CampusEvents.AcademicYearEnd e )
    { }

    private void OnCourseComplete( CampusEvents.CourseComplete e )
    { }

    private void ActivateVisual( AcademicActivityInstance activity )
    { }

    private void OnClassStart( CampusEvents.ClassStart e )
    { }

    private void OnClassMoved( CampusEvents.ClassMoved e )
    { }

    private void OnClassEnd( CampusEvents.ClassEnd e )
    { }

    private void ContributeInternal( float progress )
    { }

    private void SendEventToStudents()
    { }

    private void AwardStageCompleteXP()
    { }

    public void DetachVisual()
    { }

    public void ReattchVisual()
    { }
  }
}
