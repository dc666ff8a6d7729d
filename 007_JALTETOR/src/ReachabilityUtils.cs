/*
 * Manages the Unity navigation helpers that belong to a game item: NavMeshObstacle boxes and
 * off-mesh link point objects, all parented under the item's BIM object or, failing that, its
 * bounds debug object. Obstacle boxes come from the item's own nav obstacle bounds when it
 * supplies a list, otherwise from one box around the whole item. Callers own the obstacle list and
 * pass it by ref: creating first destroys any old objects, updating rebuilds the list when the box
 * count changes and otherwise resizes the existing components, and destroying clears the list and
 * nulls the caller's reference. Off-mesh links are built into a ReachabilityOffMeshLink in three
 * lists, and both kinds are switched on or off together with the item's nav objects.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;

namespace JALTETOR
{
  public static partial class ReachabilityUtils
  {
    /// <summary>
    /// True only for an item with a definition whose flags allow a nav obstacle and do not mark it
    /// as changing the post-terrain shape; the second flag overrides the first.
    /// </summary>
    public static bool ShouldUseNavObstaclesForItem(GameItemInstance item)
    {
      if (item == null)
        return false;
      GameItemDefinition gameItemDefinition = item.Definition;
      if (gameItemDefinition == null)
        return false;
      GameItemFlags flags = gameItemDefinition._flags;
      if (flags.ChangesPostTerrainShape)
        return false;
      GameItemFlags gameItemFlags = gameItemDefinition._flags;
      return gameItemFlags.CanHaveNavObstacle;
    }

    /// <summary>
    /// The old objects are destroyed before the parent is looked up, so an item with no parent
    /// object leaves the caller with a null list and no obstacles. Otherwise one disabled obstacle
    /// object is made for each bounds entry.
    /// </summary>
    public static void CreateNavObstacle(ref List<GameObject> navObstacleGameObjects, GameItemInstance item)
    {
      List<NavObstacleBounds> itemNavObstacleLocalNavBounds = ReachabilityUtils.GetItemNavObstacleLocalNavBounds(item);
      if (itemNavObstacleLocalNavBounds == null)
        return;
      ReachabilityUtils.DestroyNavObstacle(ref navObstacleGameObjects);
      GameObject navObstacleParentObject = ReachabilityUtils.GetNavObstacleParentObject(item);
      if (navObstacleParentObject == null)
        return;
      ReachabilityUtils.EnsureGameObjectsListExists(ref navObstacleGameObjects);
      for (int index = 0; index < itemNavObstacleLocalNavBounds.Count; ++index)
      {
        GameObject navObstacleGameObject = ReachabilityUtils.CreateNavObstacleGameObject(navObstacleParentObject, itemNavObstacleLocalNavBounds[index], item.Definition);
        navObstacleGameObjects.Add(navObstacleGameObject);
      }
    }

    /// <summary>
    /// Four cases: no existing list means full creation; no parent means destruction; a different
    /// box count means rebuilding every object; an equal count means each existing component is
    /// resized in place. Example: two objects and two boxes are resized, while one object and two
    /// boxes are rebuilt.
    /// </summary>
    public static void UpdateNavObstacle(ref List<GameObject> navObstacleGameObjects, GameItemInstance item)
    {
      List<NavObstacleBounds> itemNavObstacleLocalNavBounds = ReachabilityUtils.GetItemNavObstacleLocalNavBounds(item);
      if (itemNavObstacleLocalNavBounds == null)
        ReachabilityUtils.DestroyNavObstacle(ref navObstacleGameObjects);
      else if (navObstacleGameObjects == null)
      {
        ReachabilityUtils.CreateNavObstacle(ref navObstacleGameObjects, item);
      }
      else
      {
        GameObject navObstacleParentObject = ReachabilityUtils.GetNavObstacleParentObject(item);
        if (navObstacleParentObject == null)
        {
          ReachabilityUtils.DestroyNavObstacle(ref navObstacleGameObjects);
        }
        else
        {
          if (navObstacleGameObjects.Count != itemNavObstacleLocalNavBounds.Count)
          {
            ReachabilityUtils.DestroyNavObstacle(ref navObstacleGameObjects);
            // DestroyNavObstacle nulled the caller's list, so a new list must exist before objects
            // are added.
            ReachabilityUtils.EnsureGameObjectsListExists(ref navObstacleGameObjects);
            for (int index = 0; index < itemNavObstacleLocalNavBounds.Count; ++index)
            {
              GameObject navObstacleGameObject = ReachabilityUtils.CreateNavObstacleGameObject(navObstacleParentObject, itemNavObstacleLocalNavBounds[index], item.Definition);
              navObstacleGameObjects.Add(navObstacleGameObject);
            }
          }
          else
          {
            // The i-th object is paired with the i-th box, so the order of the bounds list must
            // stay stable between calls; an object without a NavMeshObstacle is skipped by
            // UpdateNavObstacleComponent.
            for (int index = 0; index < navObstacleGameObjects.Count; ++index)
            {
              GameObject navObstacleGameObject = navObstacleGameObjects[index];
              List<NavObstacleBounds> obstacleBoundsList = itemNavObstacleLocalNavBounds;
              NavObstacleBounds navBounds = obstacleBoundsList[index];
              GameItemDefinition gameItemDefinition = item.Definition;
              ReachabilityUtils.UpdateNavObstacleComponent(navObstacleGameObject.GetComponent<NavMeshObstacle>(), navBounds, gameItemDefinition);
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies the item's current world position and rotation onto every obstacle object; null
    /// entries are skipped.
    /// </summary>
    public static void UpdateNavObstaclePositions(List<GameObject> navObstacleGameObjects, GameItemInstance item)
    {
      if (navObstacleGameObjects == null || item == null)
        return;
      foreach (GameObject navObstacleGameObject in navObstacleGameObjects)
        ReachabilityUtils.UpdateNavObstaclePosition(navObstacleGameObject, item.WorldPosition, item.Rotation);
    }

    /// <summary>
    /// Writes world-space values, which replaces the zero local offset from the parent that the
    /// object was given when it was created.
    /// </summary>
    public static void UpdateNavObstaclePosition(GameObject navObstacleGameObject, Vector3 itemWorldPosition, Quaternion itemWorldRotation)
    {
      if (navObstacleGameObject == null)
        return;
      Transform transform = navObstacleGameObject.transform;
      transform.position = itemWorldPosition;
      transform.rotation = itemWorldRotation;
    }

    /// <summary>
    /// Returns null when there is no parent. The object is parented without keeping its world pose
    /// and then put at the parent's origin. The obstacle carves the nav mesh even while it moves,
    /// but starts disabled until SetNavObjectActiveStatus enables it.
    /// </summary>
    private static GameObject CreateNavObstacleGameObject(GameObject parentGameObject, NavObstacleBounds navBounds, GameItemDefinition gameItemDefinition)
    {
      if (parentGameObject == null)
        return null;
      GameObject navObstacleGameObject = new GameObject("Nav Obstacle");
      Transform transform = navObstacleGameObject.transform;
      transform.SetParent(parentGameObject.transform, false);
      transform.SetLocalPositionAndRotation(Vector3.zero, Quaternion.identity);
      NavMeshObstacle navMeshObstacle = navObstacleGameObject.AddComponent<NavMeshObstacle>();
      // Example: a world box from (1,0,1) to (3,2,4) with the object at (1,0,1) gives a centre of
      // (2,1,2.5) minus (1,0,1), which is (1,1,1.5), and a size of (2,2,3).
      Vector3 position = transform.position;
      Vector3 min = navBounds._worldAabb._min;
      // The centre is set to the box midpoint minus the object's position.
      // UpdateNavObstacleComponent later uses the local box midpoint.
      navMeshObstacle.center = (min + navBounds._worldAabb._max) * 0.5f - position;
      navMeshObstacle.size = navBounds._worldAabb._max - min;
      navMeshObstacle.shape = gameItemDefinition._navMeshObstacleShape;
      navMeshObstacle.carving = true;
      navMeshObstacle.carveOnlyStationary = false;
      navMeshObstacle.enabled = false;
      return navObstacleGameObject;
    }

    /// <summary>
    /// Only centre, size and shape change here; the carving settings and the enabled state set at
    /// creation are left as they were.
    /// </summary>
    private static void UpdateNavObstacleComponent(NavMeshObstacle navMeshObstacle, NavObstacleBounds navBounds, GameItemDefinition gameItemDefinition)
    {
      if (navMeshObstacle == null)
        return;
      // Example: a local box from (0,0,0) to (2,1,3) gives a size of (2,1,3) and a centre of
      // (1,0.5,1.5).
      Vector3 size = navBounds._localAabb._max - navBounds._localAabb._min;
      navMeshObstacle.center = (navBounds._localAabb._min + navBounds._localAabb._max) * 0.5f;
      navMeshObstacle.size = size;
      navMeshObstacle.shape = gameItemDefinition._navMeshObstacleShape;
    }

    /// <summary>
    /// Destroys every object, then clears the list and nulls the caller's reference, so a later
    /// UpdateNavObstacle sees null and goes through full creation again.
    /// </summary>
    public static void DestroyNavObstacle(ref List<GameObject> navObstacleGameObjects)
    {
      if (navObstacleGameObjects == null)
        return;
      foreach (GameObject navObstacleGameObject in navObstacleGameObjects)
        ReachabilityUtils.DestroyNavObstacleGameObject(navObstacleGameObject);
      navObstacleGameObjects.Clear();
      navObstacleGameObjects = null;
    }

    /// <summary>
    /// Nulling inside DestroyGameObject only affects this parameter copy; the list entries are
    /// cleared by DestroyNavObstacle afterwards.
    /// </summary>
    private static void DestroyNavObstacleGameObject(GameObject navObstacleGameObject) => ReachabilityUtils.DestroyGameObject(ref navObstacleGameObject);

    /// <summary>
    /// An empty list from the item's nav bounds is not null, so it is used as is and produces no
    /// obstacles; the single whole-item box is used only when that list is null.
    /// </summary>
    private static List<NavObstacleBounds> GetItemNavObstacleLocalNavBounds(GameItemInstance item) => ReachabilityUtils.GetItemNavObstacleLocalNavBoundsFromNavBounds(item) ?? ReachabilityUtils.GetItemNavObstacleLocalNavBoundsFromItemBounds(item);

    /// <summary>
    /// Always returns exactly one entry covering the item's bounds.
    /// </summary>
    private static List<NavObstacleBounds> GetItemNavObstacleLocalNavBoundsFromItemBounds(GameItemInstance item)
    {
      Bounds bounds = item.Bounds.ToBounds();
      List<NavObstacleBounds> bindings = new List<NavObstacleBounds>();
      bindings.Add(new NavObstacleBounds(bounds.min, bounds.max));
      return bindings;
    }

    private static List<NavObstacleBounds> GetItemNavObstacleLocalNavBoundsFromNavBounds(GameItemInstance item)
    {
      // The nav bounds are fetched with the flag set to true, and their min and max corners become
      // the obstacle box.
      List<Bounds> obstacleNavBounds = item.GetNavObstacleNavBounds(true);
      if (obstacleNavBounds == null)
        return null;
      List<NavObstacleBounds> bindings = new List<NavObstacleBounds>();
      foreach (Bounds navBounds in obstacleNavBounds)
        bindings.Add(new NavObstacleBounds(navBounds.min, navBounds.max));
      return bindings;
    }

    private static void EnsureGameObjectsListExists(ref List<GameObject> navObstacleGameObjects)
    {
      if (navObstacleGameObjects != null)
        return;
      navObstacleGameObjects = new List<GameObject>();
    }

    /// <summary>
    /// Prefers the BIM object fetched with index 1 and no full-visibility test; if there is none,
    /// it falls back to the bounds debug object. The result can still be null, and callers then
    /// create nothing.
    /// </summary>
    private static GameObject GetNavObstacleParentObject(GameItemInstance item)
    {
      bool bTestFullyVisible = false;
      GameObject bimObject = item.GetBIMObject(1, bTestFullyVisible);
      if (bimObject == null)
        bimObject = item.GetBoundsDebugObject();
      return bimObject;
    }

    private static void DestroyGameObject(ref GameObject gameObject)
    {
      if (gameObject == null)
        return;
      // DestroyImmediate removes the object at once instead of at the end of the frame, and the
      // true argument also allows destroying asset objects.
      UnityEngine.Object.DestroyImmediate(gameObject, true);
      gameObject = null;
    }

    /// <summary>
    /// Unlike obstacles, off-mesh links do not check the post-terrain-shape flag; only
    /// CanHaveOffMeshLink decides.
    /// </summary>
    public static bool ShouldUseOffMeshLinkForItem(GameItemInstance item)
    {
      if (item == null)
        return false;
      GameItemDefinition gameItemDefinition = item.Definition;
      if (gameItemDefinition == null)
        return false;
      GameItemFlags flags = gameItemDefinition._flags;
      return flags.CanHaveOffMeshLink;
    }

    /// <summary>
    /// Needs a ReachabilityOffMeshLink from the caller and never creates one. Its old data is
    /// cleared before the parent lookup, so with no parent the link is left empty. Items without
    /// ground below use only the exit point; other items can have both an enter and an exit link.
    /// </summary>
    public static void CreateOffMeshLink(ref ReachabilityOffMeshLink offMeshLinkData, GameItemInstance item)
    {
      if (offMeshLinkData == null)
        return;
      offMeshLinkData.ClearData();
      GameObject navObstacleParentObject = ReachabilityUtils.GetNavObstacleParentObject(item);
      if (navObstacleParentObject == null)
        return;
      // Either an uncarvable-terrain flag or a no-ground flag sends the item down the exit-only
      // branch.
      bool bNoGroundBelow = item._flags._bTerrainUncarvable || item._flags._bNoGround;
      GroundSearchType groundSearchType = item.GetGroundSearchType();
      List<GameObject> gameObjectsDefault = null;
      List<GameObject> gameObjectsExtra0 = null;
      List<GameObject> gameObjectsExtra1 = null;
      // The exit point is pushed out of the building and dropped onto the terrain; links are only
      // built if that terrain point is valid ground.
      if (bNoGroundBelow)
      {
        if (offMeshLinkData._jumpExitPOI.IsValid)
        {
          gameObjectsDefault = new List<GameObject>();
          PathPointOfInterest jumpPoint = item.PathPOIGetWorldPoint(offMeshLinkData._jumpExitPOI);
          Vector3 v = ReachabilityUtils.GetOffMeshLinkPointOutOfBuilding(jumpPoint._point);
          CampusState campusStateForItem = item.GetCampusStateForItem();
          Vector3 terrainSurfacePointWorldSpace = campusStateForItem.GetTerrainSurfacePointWorldSpace_RatOptional(v);
          bool bIsValidGroundPosOptional = false;
          // With GROUND_SEARCH_NONE the check is skipped and the flag stays false, so
          // gameObjectsDefault ends up as an empty list rather than null.
          if (groundSearchType != GroundSearchType.GROUND_SEARCH_NONE)
            ItemSearch_Ground.IsValidHeightGroundPos_RatOptional(terrainSurfacePointWorldSpace, groundSearchType, out bIsValidGroundPosOptional);
          if (bIsValidGroundPosOptional)
          {
            // The pedestrian end is taken from the terrain point, not from the raw point out of
            // the building.
            v = ReachabilityUtils.GetOffMeshLinkPointPedestrian(terrainSurfacePointWorldSpace);
            GameObject gameObject = new GameObject("Off Mesh Link");
            Transform jumpTransform = gameObject.transform;
            jumpTransform.SetParent(navObstacleParentObject.transform, false);
            jumpTransform.position = jumpPoint._point;
            jumpTransform.rotation = jumpPoint._rot;
            PointOfInterestRef jumpPointRef = new PointOfInterestRef();
            jumpPointRef._type = jumpPoint.getType();
            jumpPointRef._index = 0;
            ITransportAreaInstanceOwner jumpAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType jumpAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            jumpTransform.TPSetupPerRefInitPointBase(jumpPointRef, jumpAreaOwner, jumpAreaType);
            // Only the first ReachabilityPointOfInterest in the new object's hierarchy, if there
            // is one, is linked, and only if _linkUp is still unset; both link fields then point
            // back to the jump object itself.
            ReachabilityPointOfInterest[] pointOfInterestArray = gameObject.GetComponentsInChildren<ReachabilityPointOfInterest>();
            int index = 0;
            if (index < pointOfInterestArray.Length)
            {
              ReachabilityPointOfInterest pointOfInterest = pointOfInterestArray[index];
              if (pointOfInterest._linkUp == null)
              {
                pointOfInterest._linkUp = gameObject;
                pointOfInterest._linkDown = gameObject;
              }
            }
            // The jump object goes into the list first and the pedestrian object second.
            gameObjectsDefault.Add(gameObject);
            GameObject pedestrianGameObject = new GameObject("Off Mesh Link");
            Transform pedestrianTransform = pedestrianGameObject.transform;
            pedestrianTransform.SetParent(navObstacleParentObject.transform, false);
            pedestrianTransform.position = v;
            pedestrianTransform.rotation = Quaternion.identity;
            PointOfInterestRef pedestrianPointRef = new PointOfInterestRef();
            pedestrianPointRef._type = jumpPoint.getType();
            pedestrianPointRef._index = 0;
            ITransportAreaInstanceOwner pedestrianAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType pedestrianAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            pedestrianTransform.TPSetupPerRefInitPointBase(pedestrianPointRef, pedestrianAreaOwner, pedestrianAreaType);
            gameObjectsDefault.Add(pedestrianGameObject);
          }
        }
      }
      else
      {
        // The enter link needs valid ground both at the terrain point outside the building and
        // under the item's own world position; failing either leaves gameObjectsExtra0 empty.
        if (offMeshLinkData._jumpEnterPOI.IsValid)
        {
          gameObjectsExtra0 = new List<GameObject>();
          PathPointOfInterest jumpPoint = item.PathPOIGetWorldPoint(offMeshLinkData._jumpEnterPOI);
          Vector3 offMeshLinkPointOutOfBuilding = ReachabilityUtils.GetOffMeshLinkPointOutOfBuilding(jumpPoint._point);
          Vector3 offMeshLinkPointPedestrian = ReachabilityUtils.GetOffMeshLinkPointPedestrian(jumpPoint._point);
          Vector3 endWorldPos = item.WorldPosition;
          bool bValidOutsidePos = false;
          bool bValidEndPos = false;
          if (groundSearchType != GroundSearchType.GROUND_SEARCH_NONE)
          {
            CampusState campusStateForItem = item.GetCampusStateForItem();
            Vector3 outsideSurfacePoint = campusStateForItem.GetTerrainSurfacePointWorldSpace_RatOptional(offMeshLinkPointOutOfBuilding);
            ItemSearch_Ground.IsValidHeightGroundPos_RatOptional(outsideSurfacePoint, groundSearchType, out bValidOutsidePos);
            Vector3 endSurfacePoint = campusStateForItem.GetTerrainSurfacePointWorldSpace_RatOptional(endWorldPos);
            ItemSearch_Ground.IsValidHeightGroundPos_RatOptional(endSurfacePoint, groundSearchType, out bValidEndPos);
          }
          if (bValidOutsidePos && bValidEndPos)
          {
            GameObject gameObject = new GameObject("Off Mesh Link");
            Transform jumpTransform = gameObject.transform;
            jumpTransform.SetParent(navObstacleParentObject.transform, false);
            jumpTransform.position = jumpPoint._point;
            jumpTransform.rotation = jumpPoint._rot;
            PointOfInterestRef jumpPointRef = new PointOfInterestRef();
            jumpPointRef._type = jumpPoint.getType();
            jumpPointRef._index = 0;
            ITransportAreaInstanceOwner jumpAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType jumpAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            jumpTransform.TPSetupPerRefInitPointBase(jumpPointRef, jumpAreaOwner, jumpAreaType);
            ReachabilityPointOfInterest[] pointOfInterestArray = gameObject.GetComponentsInChildren<ReachabilityPointOfInterest>();
            int index = 0;
            if (index < pointOfInterestArray.Length)
            {
              ReachabilityPointOfInterest pointOfInterest = pointOfInterestArray[index];
              if (pointOfInterest._linkUp == null)
              {
                pointOfInterest._linkUp = gameObject;
                pointOfInterest._linkDown = gameObject;
              }
            }
            // Like the exit-only branch, the jump object at the point of interest comes first and
            // the pedestrian object second.
            gameObjectsExtra0.Add(gameObject);
            GameObject pedestrianGameObject = new GameObject("Off Mesh Link");
            Transform pedestrianTransform = pedestrianGameObject.transform;
            pedestrianTransform.SetParent(navObstacleParentObject.transform, false);
            pedestrianTransform.position = offMeshLinkPointPedestrian;
            pedestrianTransform.rotation = Quaternion.identity;
            PointOfInterestRef pedestrianPointRef = new PointOfInterestRef();
            pedestrianPointRef._type = jumpPoint.getType();
            pedestrianPointRef._index = 0;
            ITransportAreaInstanceOwner pedestrianAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType pedestrianAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            pedestrianTransform.TPSetupPerRefInitPointBase(pedestrianPointRef, pedestrianAreaOwner, pedestrianAreaType);
            gameObjectsExtra0.Add(pedestrianGameObject);
          }
        }
        // The exit link runs the same ground checks as the enter link, but its objects are ordered
        // differently.
        if (offMeshLinkData._jumpExitPOI.IsValid)
        {
          gameObjectsExtra1 = new List<GameObject>();
          PathPointOfInterest jumpPoint = item.PathPOIGetWorldPoint(offMeshLinkData._jumpExitPOI);
          Vector3 offMeshLinkPointOutOfBuilding = ReachabilityUtils.GetOffMeshLinkPointOutOfBuilding(jumpPoint._point);
          Vector3 offMeshLinkPointPedestrian = ReachabilityUtils.GetOffMeshLinkPointPedestrian(jumpPoint._point);
          Vector3 endWorldPos = item.WorldPosition;
          bool bValidOutsidePos = false;
          bool bValidEndPos = false;
          if (groundSearchType != GroundSearchType.GROUND_SEARCH_NONE)
          {
            CampusState campusStateForItem = item.GetCampusStateForItem();
            Vector3 outsideSurfacePoint = campusStateForItem.GetTerrainSurfacePointWorldSpace_RatOptional(offMeshLinkPointOutOfBuilding);
            ItemSearch_Ground.IsValidHeightGroundPos_RatOptional(outsideSurfacePoint, groundSearchType, out bValidOutsidePos);
            Vector3 endSurfacePoint = campusStateForItem.GetTerrainSurfacePointWorldSpace_RatOptional(endWorldPos);
            ItemSearch_Ground.IsValidHeightGroundPos_RatOptional(endSurfacePoint, groundSearchType, out bValidEndPos);
          }
          if (bValidOutsidePos && bValidEndPos)
          {
            // The first object here sits at the pedestrian point with no rotation and receives the
            // link fields, unlike the enter link, which puts the jump object first.
            GameObject gameObject = new GameObject("Off Mesh Link");
            Transform pedestrianTransform = gameObject.transform;
            pedestrianTransform.SetParent(navObstacleParentObject.transform, false);
            pedestrianTransform.position = offMeshLinkPointPedestrian;
            pedestrianTransform.rotation = Quaternion.identity;
            PointOfInterestRef pedestrianPointRef = new PointOfInterestRef();
            pedestrianPointRef._type = jumpPoint.getType();
            pedestrianPointRef._index = 0;
            ITransportAreaInstanceOwner pedestrianAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType pedestrianAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            pedestrianTransform.TPSetupPerRefInitPointBase(pedestrianPointRef, pedestrianAreaOwner, pedestrianAreaType);
            ReachabilityPointOfInterest[] pointOfInterestArray = gameObject.GetComponentsInChildren<ReachabilityPointOfInterest>();
            int index = 0;
            if (index < pointOfInterestArray.Length)
            {
              ReachabilityPointOfInterest pointOfInterest = pointOfInterestArray[index];
              if (pointOfInterest._linkUp == null)
              {
                pointOfInterest._linkUp = gameObject;
                pointOfInterest._linkDown = gameObject;
              }
            }
            gameObjectsExtra1.Add(gameObject);
            // The second object sits at the point outside the building and takes the point of
            // interest's rotation.
            GameObject outsideGameObject = new GameObject("Off Mesh Link");
            Transform outsideTransform = outsideGameObject.transform;
            outsideTransform.SetParent(navObstacleParentObject.transform, false);
            outsideTransform.position = offMeshLinkPointOutOfBuilding;
            outsideTransform.rotation = jumpPoint._rot;
            PointOfInterestRef outsidePointRef = new PointOfInterestRef();
            outsidePointRef._type = jumpPoint.getType();
            outsidePointRef._index = 0;
            ITransportAreaInstanceOwner outsideAreaOwner = item.CastToITransportAreaInstanceOwner();
            TransportAreaInstanceType outsideAreaType = TransportAreaInstanceType.TAIT_PEDESTRIAN;
            outsideTransform.TPSetupPerRefInitPointBase(outsidePointRef, outsideAreaOwner, outsideAreaType);
            gameObjectsExtra1.Add(outsideGameObject);
          }
        }
      }
      // Lists for branches that did not run are passed as null, and lists for branches that ran
      // but failed the ground checks are passed empty. The new objects then get their active state
      // right away.
      offMeshLinkData.SetData(gameObjectsDefault, gameObjectsExtra0, gameObjectsExtra1);
      ReachabilityUtils.UpdateOffMeshLinkInternal(offMeshLinkData, item);
    }

    /// <summary>
    /// Clears the link's objects and nulls the caller's reference, so UpdateOffMeshLink does
    /// nothing afterwards.
    /// </summary>
    public static void DestroyOffMeshLink(ref ReachabilityOffMeshLink offMeshLinkData)
    {
      offMeshLinkData?.ClearData();
      offMeshLinkData = null;
    }

    public static void UpdateOffMeshLink(ReachabilityOffMeshLink offMeshLinkData, GameItemInstance item)
    {
      if (offMeshLinkData == null)
        return;
      ReachabilityUtils.UpdateOffMeshLinkInternal(offMeshLinkData, item);
    }

    private static void UpdateOffMeshLinkInternal(ReachabilityOffMeshLink offMeshLinkData, GameItemInstance item)
    {
      if (offMeshLinkData == null)
        return;
      // The active state is only pushed once the link's object lists are initialised. All three
      // lists follow the item's single AreNavObjectsActive value.
      if (offMeshLinkData.IsGameObjectListInitialized())
      {
        bool bActive = item.AreNavObjectsActive();
        ReachabilityUtils.SetNavObjectsActiveStatus(offMeshLinkData._gameObjectsDefault, bActive);
        ReachabilityUtils.SetNavObjectsActiveStatus(offMeshLinkData._gameObjectsExtra0, bActive);
        ReachabilityUtils.SetNavObjectsActiveStatus(offMeshLinkData._gameObjectsExtra1, bActive);
      }
    }

    public static void SetNavObjectsActiveStatus(List<GameObject> gameObjects, bool bActive)
    {
      if (gameObjects == null)
        return;
      foreach (GameObject gameObject in gameObjects)
        ReachabilityUtils.SetNavObjectActiveStatus(gameObject, bActive);
    }

    /// <summary>
    /// Sets the GameObject's active state and, when it has a NavMeshObstacle, the component's
    /// enabled flag as well. Enabling it here matters for obstacles from
    /// CreateNavObstacleGameObject, which start with the component disabled.
    /// </summary>
    public static void SetNavObjectActiveStatus(GameObject gameObject, bool bActive)
    {
      if (gameObject == null)
        return;
      gameObject.SetActive(bActive);
      NavMeshObstacle component = gameObject.GetComponent<NavMeshObstacle>();
      if (component == null)
        return;
      component.enabled = bActive;
    }
  }
}
