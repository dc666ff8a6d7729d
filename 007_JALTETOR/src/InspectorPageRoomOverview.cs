/*
 * Builds the location page of the room inspector. On open, it checks every timetable/timeline pair
 * for a room relationship whose room entity matches the facility's current room. For a match, it
 * instantiates that room type's overview prefab under the page body and sets up whichever named
 * child widgets the prefab contains. The room's File-type permissions are locked and recorded so
 * that Close can unlock them. Room-close, project-cancel and marketing-cancel listeners are
 * registered in Open and removed in Close or OnDestroy; they close the page when the event
 * concerns the shown room.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using Unity.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
  public partial class InspectorPageRoomOverview : InspectorPage
  {
    // ------------------------------------------------- Public Functions -------------------------------------------------
    public override void Open(ManagedEntity managedEntity)
    {
      int   timetable;
      int   timeline;

      base.Open(managedEntity);

      // Every timeline is paired with every timetable, so the search makes timetables × timelines
      // relationship lookups; for example, 3 timetables and 4 timelines give 12 lookups.
      foreach(Timetable tableData in _dataManager.Query<Timetable>())
      {
        timetable = tableData.Entity;
        foreach(Timeline timelineData in _dataManager.Query<Timeline>())
        {
          timeline = timelineData.Entity;
          // A null result means this pair has no room relationship and is skipped, so the entity
          // comparison below only runs for pairs that have one.
          RoomInstance roomInstance = _dataManager.GetRelationshipData<RoomInstance>(timetable, timeline);
          if(roomInstance != null)
          {
              // Only a pair whose EntityRoom relationship points at the facility's current room
              // builds the page; pairs for other rooms are passed over.
              if(_dataManager.GetRelationship<EntityRoom>(timetable, timeline).Entity == _context.FacilityManager.CurrentRoom.Entity)
              {
              
              _SetTabText(1, "Location");
              
              // _room is what the event handlers compare the closed or cancelled room against.
              _room = roomInstance;

            WidgetBase overview;

            // The prefab comes from the room type, so each type can supply its own layout; any
            // widget id the prefab lacks is simply not set up below.
            overview = WidgetManager.Instance.InstancePrefabWidget(_room.Type.LocationOverview, _body);

            // Widgets
            overview.Initialise(_context, _room);

            // Each while(true) block runs at most once: the break after a failed lookup skips the
            // widget, and the trailing break ends the block after initialising it. The same
            // pattern repeats for every optional widget id below.
            while(true)
            {
              WidgetRoomPrestige widget;

              if(!overview.TryGetById<WidgetRoomPrestige>("prestige", out widget))
              {
                break;
              }

              widget.Initialise(_room);
              break;
            }

            while(true)
            {
              WidgetRoomAttributes widget;

              if(!overview.TryGetById<WidgetRoomAttributes>("attributes", out widget))
              {
                break;
              }

              widget.Initialise(_context, _room.Type);
              break;
            }

            while(true)
            {
              WidgetBarWithIconRate widget;

              if(!overview.TryGetById<WidgetBarWithIconRate>("student numbers", out widget))
              {
                break;
              }

              widget.Initialise(_room);
              break;
            }

            while(true)
            {
              WidgetMarketing widget;

              if(!overview.TryGetById<WidgetMarketing>("marketing campaigns", out widget))
              {
                break;
              }

              widget.Set(_room);
              break;
            }
            
            while(true)
            {
              WidgetResearch widget;

              if(!overview.TryGetById<WidgetResearch>("research", out widget))
              {
                break;
              }

              widget.Initialise(_room);
              break;
            }
            
            while(true)
            {
              WidgetActivity widgetActivity;

              if(!overview.TryGetById<WidgetActivity>("activity", out widgetActivity))
              {
                break;
              }

              widgetActivity.Initialise(_room);
              break;
            }

            // The same widget type is looked up again under a second id and initialised with the
            // extra true argument.
            while(true)
            {
              WidgetActivity widgetActivity;

              if(!overview.TryGetById<WidgetActivity>("recent activity", out widgetActivity))
              {
                break;
              }

              widgetActivity.Initialise(_room, true);
              break;
            }
            
            while(true)
            {
              WidgetRoomCapacityWarning warning;

              if(!overview.TryGetById<WidgetRoomCapacityWarning>("capacity warning", out warning))
              {
                break;
              }

              warning.SetupRoom(_room);
              break;
            }
          

            while(true)
            {
              WidgetRoomQueue queue;

              if(!overview.TryGetById<WidgetRoomQueue>("queue", out queue))
              {
                break;
              }

              queue.Initialise(_room.Type);
              break;
            }

            while(true)
            {
              WidgetAccommodationRating rating;

              if(!overview.TryGetById<WidgetAccommodationRating>("student rating", out rating))
              {
                break;
              }

              rating.Set(_room);
              break;
            }

            while(true)
            {
              WidgetRent rent;

              if(!overview.TryGetById<WidgetRent>("rent", out rent))
              {
                break;
              }

              rent.Setup(_room);
              break;
            }
            

            // The overview is opened only after all of its child widgets have been initialised.
            overview.Open();
          
            WidgetMissingItem missingItem;

            // If the prefab has a missing-item widget, it is hidden once the overview is open.
            if(overview.TryGetById<WidgetMissingItem>("missing item", out missingItem))
            {
              missingItem.gameObject.SetActive(false);
            }
                
            

            // Only permissions of type File are locked and recorded, and Close unlocks exactly the
            // recorded ones.
            foreach(IRoomPermission roomPermission in _room.GetPermissions())
            {
                if(roomPermission.Type == RoomPermissionType.File)
                {
                    _permissions.Add(roomPermission);
                    roomPermission.SetLock(true);
                }
            }
              
              }
            }
          
        }
      }

      
        
        
        
        // These listeners are added whether or not the search matched the current room, so _room
        // may still be unset when a handler runs.
        EventManager.AddListener<BuildEvents.Build.Room.Close>(OnRoomClose);
        EventManager.AddListener<IProjectCancelledEvent>(ProjectCancelled);
        EventManager.AddListener<BuildEventMarketingCampaign.CancelledEvent>(MarketingCampaignCancelled);
    }

    // -------------------------------------------------- Protected Functions -------------------------------------------------
    protected override void OnDestroy()
    {
      // Destroying the page removes the same three listeners as Close, so none of the handlers can
      // run on a destroyed page.
      _locEvent = null;
      
      EventManager.RemoveListener<IProjectCancelledEvent>(ProjectCancelled);
      EventManager.RemoveListener<BuildEvents.Build.Room.Close>(OnRoomClose);
      EventManager.RemoveListener<BuildEventMarketingCampaign.CancelledEvent>(MarketingCampaignCancelled);

      base.OnDestroy();
    }

    // -------------------------------------------------- Private Functions -------------------------------------------------
    private void UpdateMissingItemWidget(WidgetMissingItem item)
    {
            
      item.Item     = _currentMissingItem;
      item.Quantity = MasterDataQueryExtensions.QueryGameItemCount(_context.FacilityManager.Inventory, _currentMissingItem);
      item.onClick.AddListener(OnMissingItemClicked);
    }

    private void OnRoomClose(JALTETOR.BuildEvents.Build.Room.Close e)
    {
      // The close event carries an entity id, so the match is made on _room.Entity; the null check
      // covers a page that found no matching room.
      if (_room != null && e.InstanceEntity == _room.Entity)
      {
        Close();
      }
    }
    
    private void ProjectCancelled(RoomInstance room)
    {
      // The match is by reference against the shown room, so a cancellation for any other room
      // leaves the page open.
      if (room == _room )
      {
       
          Close();
      } 
    }
    
    private void MarketingCampaignCancelled(RoomInstance room)
    {
      if (room == _room )
      {
       
        Close();
      } 
    }
    
    private void OnMissingItemClicked()
    {
      // The method acts only when the inventory holds none of the missing item. Even then, it
      // opens the wardrobe screen only while the tutorial nest is loaded; otherwise the click does
      // nothing.
      if(MasterDataQueryExtensions.QueryGameItemCount(_context.FacilityManager.Inventory, _currentMissingItem) == 0)
      {
        if(NestManager.Instance.IsLoaded<BuildNestTutorial>())
        {
          PlayerService.GetService<ScreenService>().OpenScreen("ScreenWardrobe");
        }
      }
    }

    public override void Close()
    {
      // Close mirrors Open: it drops the three listeners, unlocks every permission recorded in
      // Open, and then hands over to the base page.
      _locEvent = null;
        
        EventManager.RemoveListener<IProjectCancelledEvent>(ProjectCancelled);
        EventManager.RemoveListener<BuildEvents.Build.Room.Close>(OnRoomClose);
        EventManager.RemoveListener<BuildEventMarketingCampaign.CancelledEvent>(MarketingCampaignCancelled);
        foreach(IRoomPermission roomPermission in _permissions)
        {
            roomPermission.SetLock(false);
        }

        base.Close();
    }


    // ------------------------------------------------ Private Properties --------------------------------------------------
    [SerializeField]
    private LocalisedString                _locEvent;

    /// <summary>
    /// Set in Open only when a timetable/timeline pair matches the current room.
    /// </summary>
    private RoomInstance                  _room;
    /// <summary>
    /// Holds the File permissions locked in Open, which is the set that Close unlocks.
    /// </summary>
    private List<IRoomPermission>         _permissions = new List<IRoomPermission>();
    private GameItemDefinition            _currentMissingItem;
  }
}
