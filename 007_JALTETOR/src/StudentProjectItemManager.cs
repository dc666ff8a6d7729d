/*
 * Tracks placed game items and which student project each one is assigned to. It reacts to item
 * place, destroy, destroyed and sell build events, and to class start and class moved events.
 */
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
  public class StudentProjectItemManager : MustCallDestroy, IGameSystem
  {
    /// <summary>
    /// A HashSet holds each item at most once, so adding the same item twice has no effect.
    /// </summary>
    private HashSet<GameItemInstance> _items = null;
    /// <summary>
    /// Dictionary keys are unique, so each item maps to at most one project, though one project may
    /// appear under several items.
    /// </summary>
    private Dictionary<GameItemInstance, StudentProject> _assignedProjects = null;

    public override void Destroy()
    { }

    private void AssignActivity( AcademicActivityInstance activity )
    { }

    private void OnClassStart( CampusEvents.ClassStart e )
    { }

    private void OnClassMoved( CampusEvents.ClassMoved e )
    { }

    private void OnItemPlace( BuildEvents.Build.GameItem.Place e )
    { }

    private void OnItemDestroy( BuildEvents.Build.GameItem.Destroy e )
    { }

    private void OnItemDestroyed( BuildEvents.Build.GameItem.Destroyed e )
    { }

    private void OnItemSell( BuildEvents.Build.GameItem.Sell e )
    { }

    private void AddItem( GameItemInstance item )
    { }

    private void RemoveItem( GameItemInstance item )
    { }

    private void AssignProject( StudentProject project, RoomInstance room )
    { }

    public void AssignProject( StudentProject project, GameItemInstance item )
    { }

    private void UnassignProject( GameItemInstance item )
    { }

    public StudentProject GetProject( GameItemInstance item ) => default;
    public bool IsProjectProgressItem( GameItemInstance item ) => default;
  }
}
