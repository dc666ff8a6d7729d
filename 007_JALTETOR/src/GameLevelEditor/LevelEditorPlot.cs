/*
 * Wraps one plot for the level editor: an array of ground cover layers indexed by EPlotLayer,
 * dictionaries of layer visuals for game items and child floor areas, a list of activation items
 * and an optional overlay. Update consumes the deferred landscape refresh flag, prunes activation
 * items whose item is gone, then ticks item visuals, child-area visuals, landscape indicators
 * (only while indicators are shown) and the overlay. Editing notifications either rebuild
 * indicators or set the deferred refresh flag. Validation resets status, validates layers,
 * pairwise layer content and landscape sizes, and records the outcome in InvalidDescription and
 * IsValid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// Manages a plot instance in the level editor, including its ground cover layers.

	public class LevelEditorPlot
	{
		// Public member data 
		
		// Plot
		
		public FloorAreaPlotInstance Plot										{ get { return _plot; } }

		public string PlotEditorName { get; set; }

		public int PlotUniqueId;

		public string PersistentPlotName { get; set; }

		// Plot layers

		public bool LayerIndicatorsVisible											{ get { return _bLayerIndicatorsVisible; } }

		// Initial build

		public bool InitiallyBuilt { get; set; }

		// Editor state

		public bool Locked { get; set; }

		/// <summary>
		/// Also written by SetHasEdging, which assigns the same value.
		/// </summary>
		public bool HasEdging { get; set; }

		// Overlay

		public LevelEditorPlotVisualOverlay LevelEditorOverlay						{ get { return _levelEditorOverlay; } }

		/// <summary>
		/// Indexed by (int)EPlotLayer. Entries are null for layers whose ground cover prefab is
		/// missing or failed to instantiate, and the array itself is null before CreatePlotLayers
		/// runs or after DestroyPlotLayers.
		/// </summary>
		public LevelEditorPlotLayer[] PlotLayerInstances							{ get { return _plotLayerInstances; } }

		// Plot activation

		public List<PlotActivationItem> PlotActivationItems							{ get { return _plotActivationItems; } }
		/// <summary>
		/// Returns 0 instead of throwing while the list has not yet been created by
		/// EnsurePlotActivationItemsListExists.
		/// </summary>
		public int PlotActivationItemsCount											{ get { return (_plotActivationItems != null) ? (_plotActivationItems.Count) : 0; } }

		// Valid status (check result)

		public bool IsValid { get; private set; }

		/// <summary>
		/// Set by ValidatePlotLayers from the landscape data result or a generic item failure
		/// message; cleared by ResetValidStatus and Destroy.
		/// </summary>
		public string InvalidDescription { get; private set; }

		/// <summary>
		/// Set only by ValidateWithReachabilityResults; ValidatePlotLayers clears it, so a fresh
		/// layer validation drops any earlier reachability failure.
		/// </summary>
		public string InvalidDescriptionReachability { get; private set; }

		public string InvalidDescriptionFull
		{
			get
			{
				// Each non-empty description is followed by a newline and empty ones are skipped;
				// e.g. only a reachability failure yields "Plot entrance reachability failure.\n",
				// and both empty yield an empty string.
				return ((!string.IsNullOrEmpty(InvalidDescription)) ? (InvalidDescription + "\n") : (string.Empty)) + ((!string.IsNullOrEmpty(InvalidDescriptionReachability)) ? (InvalidDescriptionReachability + "\n") : (string.Empty));
			}
		}

		// Public functions
		
		// LevelEditorPlot
		
		public void Destroy()
		{
			// Validity
			
			InvalidDescription = string.Empty;
			// Clearing both descriptions does not change IsValid, which is only recomputed by
			// UpdateIsValid.
			InvalidDescriptionReachability = string.Empty;
			
			// Free activation items
			
			DestroyPlotActivationItems();

			// Free layers
			
			DestroyPlotLayers();
			
			// Free overlay
			
			DestroyLevelEditorOverlay();
		}
		
		/// <summary>
		/// The pending flag set by RefreshPlotLayersLandscape is consumed here, so many refresh
		/// requests between two Update calls collapse into one refresh, and it runs before the
		/// visuals below are updated.
		/// </summary>
		public void Update()
		{
			// Do not update if plot instance is not valid
			
			if (_plot == null)
			{
				// With no plot the pending landscape flag stays set and is handled on a later call
				// once a plot exists.
				return;
			}
			
			// Process any pending landscape refresh
			
			if (_bLandscapeRefreshPending)
			{
				ProcessPendingRefreshLandscape();
			}
			
			// Plot activation items

			UpdatePlotActivationItems();

			// Layer item visuals

			if (_plotItemLayerVisuals != null)
			{
				// This enumerates the dictionary, so a visual's Update must not add or remove
				// entries in _plotItemLayerVisuals, or the enumeration throws
				// InvalidOperationException.
				foreach (KeyValuePair<GameItemInstance, LevelEditorPlotItemLayerVisual> pair in _plotItemLayerVisuals)
				{
					if (pair.Value != null)
					{
						pair.Value.Update();
					}
				}
			}
			
			// Layer child areas
			
			if (_plotChildAreaLayerVisuals != null)
			{
				foreach (KeyValuePair<FloorAreaInstance, LevelEditorPlotChildAreaLayerVisual> pair in _plotChildAreaLayerVisuals)
				{
					if (pair.Value != null)
					{
						pair.Value.Update();
					}
				}
			}
			
			// Layer landscape indicators
			
			if ((_plotLayerInstances != null) && _bLayerIndicatorsVisible)
			{
				// Landscape indicators are only ticked while _bLayerIndicatorsVisible is true,
				// whereas the item and child-area visuals above update regardless of it.
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] != null)
					{
						_plotLayerInstances[i].UpdateLandscapeIndicators();
					}
				}
			}
			
			// Overlay
			
			if (_levelEditorOverlay != null)
			{
				_levelEditorOverlay.Update();
			}
		}

		/// <summary>
		/// Rebuilds every item indicator rather than only the added item's, and only while
		/// indicators are shown; the layer argument does not narrow the work.
		/// </summary>
		public void OnPlotItemAdded(GameItemInstance item, EPlotLayer plotLayer)
		{
			// Update layer visual
			
			if (_bLayerIndicatorsVisible)
			{
				RefreshLayerItemIndicators();
			}
		}

		/// <summary>
		/// Same full rebuild of item indicators as an add, only while indicators are shown.
		/// </summary>
		public void OnPlotItemRemoved(GameItemInstance item)
		{
			// Update layer visual
			
			if (_bLayerIndicatorsVisible)
			{
				RefreshLayerItemIndicators();
			}
		}

		/// <summary>
		/// Rebuilds every child-area indicator, only while indicators are shown; the area and layer
		/// arguments do not narrow it.
		/// </summary>
		public void OnPlotChildAreaAdded(FloorAreaInstance childFloorArea, EPlotLayer plotLayer)
		{
			// Update layer visual
			
			if (_bLayerIndicatorsVisible)
			{
				RefreshLayerChildAreaIndicators();
			}
		}

		/// <summary>
		/// Same full child-area indicator rebuild as an add.
		/// </summary>
		public void OnPlotChildAreaRemoved(FloorAreaInstance childFloorArea)
		{
			// Update layer visual
			
			if (_bLayerIndicatorsVisible)
			{
				RefreshLayerChildAreaIndicators();
			}
		}

		/// <summary>
		/// Only sets the deferred flag; the refresh itself happens in the next Update and covers
		/// the layers that ProcessPendingRefreshLandscape handles, whatever layer is passed.
		/// </summary>
		public void OnPlotLandscapingModified(EPlotLayer plotLayer)
		{
			// Refresh layer landscape visuals
			
			RefreshPlotLayersLandscape();
		}

		/// <summary>
		/// A destroyed item triggers the same item indicator rebuild as a removal.
		/// </summary>
		public void OnGameItemDestroyed(GameItemInstance item)
		{
			// Update layer visual
			
			if (_bLayerIndicatorsVisible)
			{
				RefreshLayerItemIndicators();
			}
		}

		/// <summary>
		/// Tile changes are handled through the same deferred refresh flag as landscaping edits.
		/// </summary>
		public void OnPlotTilesChanged()
		{
			// Update plot layer landscape resources
			
			RefreshPlotLayersLandscape();
		}

		/// <summary>
		/// Forwards a move to the overlay, which is rebuilt from scratch, then to each activation
		/// item, each item and child-area visual, and each layer, skipping null entries; unlike
		/// Update this runs whether or not indicators are visible.
		/// </summary>
		public void OnPlotMoved()
		{
			// Overlay
			
			if (_levelEditorOverlay != null)
			{
				_levelEditorOverlay.Rebuild();
			}

			// Plot activation items

			if (_plotActivationItems != null)
			{
				for (int i = 0; i < _plotActivationItems.Count; ++i)
				{
					if (_plotActivationItems[i] != null)
					{
						_plotActivationItems[i].OnPlotMoved();
					}
				}
			}

			// Layer visuals
			
			if (_plotItemLayerVisuals != null)
			{
				foreach (KeyValuePair<GameItemInstance, LevelEditorPlotItemLayerVisual> pair in _plotItemLayerVisuals)
				{
					LevelEditorPlotItemLayerVisual itemLayerVisual = pair.Value;
					
					if (itemLayerVisual != null)
					{
						itemLayerVisual.OnPlotMoved();
					}
				}
			}

			if (_plotChildAreaLayerVisuals != null)
			{
				foreach (KeyValuePair<FloorAreaInstance, LevelEditorPlotChildAreaLayerVisual> pair in _plotChildAreaLayerVisuals)
				{
					LevelEditorPlotChildAreaLayerVisual childAreaLayerVisual = pair.Value;
					
					if (childAreaLayerVisual != null)
					{
						childAreaLayerVisual.OnPlotMoved();
					}
				}
			}

			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					LevelEditorPlotLayer plotLayer = _plotLayerInstances[i];
					
					if (plotLayer != null)
					{
						plotLayer.OnPlotMoved();
					}
				}
			}
		}

		public void SetHasEdging(bool bSet)
		{
			HasEdging = bSet;
		}
		
		// Layers
		
		public void RefreshPlotLayersLandscape()
		{
			// Defer landscape refresh until end of frame so that NavAgents are not blocked.
			// This function can be called many times per frame, depending on build mode.
			
			if (_bLandscapeRefreshPending == false)
			{
				// Setting an already pending flag changes nothing, so repeated calls within one
				// frame stay cheap.
				_bLandscapeRefreshPending = true;
			}
		}

		/// <summary>
		/// False for an out-of-range layer, a layer without an instance, or a layer whose ground
		/// cover is hidden.
		/// </summary>
		public bool IsPlotLayerVisible(EPlotLayer plotLayer)
		{
			bool bVisible = false;
			
			// GetValidPlotLayerIndex reads the layer array length, so the array must already exist
			// when this is called.
			if (GetValidPlotLayerIndex(plotLayer, out int plotLayerIndex))
			{
				bVisible = (_plotLayerInstances[plotLayerIndex] != null) && _plotLayerInstances[plotLayerIndex].IsGroundCoverVisible();	
			}
			
			return bVisible;
		}

		/// <summary>
		/// Does nothing, without logging, when the layer has no instance.
		/// </summary>
		public void SetPlotLayerVisibility(EPlotLayer plotLayer, bool bVisible)
		{
			if (GetValidPlotLayerInstance(plotLayer, out LevelEditorPlotLayer plotLayerInstance))
			{
				plotLayerInstance.SetGroundCoverVisibility(bVisible);
			}
		}

		public void SetAllPlotLayerVisibilities(bool bVisible)
		{
			// Apply to persistent plot layers
			
			if (_plotLayerInstances != null)
			{
				// Walks the array directly, so it needs no layer-range check and reaches every
				// non-null layer.
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] != null)
					{
						_plotLayerInstances[i].SetGroundCoverVisibility(bVisible);
					}
				}
			}
		}

		/// <summary>
		/// Asks each layer to reapply its own visibility state instead of imposing one value on all
		/// layers.
		/// </summary>
		public void RefreshAllPlotLayerVisibilities()
		{
			// Refresh persistent plot layers
			
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					LevelEditorPlotLayer plotLayerInstance = _plotLayerInstances[i];
					
					if (plotLayerInstance != null)
					{
						plotLayerInstance.RefreshGroundCoverVisibility();
					}
				}
			}
		}

		/// <summary>
		/// Only stores the flag; existing indicators are not rebuilt here. It is separate from
		/// _bLayerIndicatorsVisibleHeld, which ShowPlotLayerIndicatorsHeld tracks.
		/// </summary>
		public void ShowPlotLayerIndicators(bool bShow)
		{
			_bLayerIndicatorsVisible = bShow;
		}

		/// <summary>
		/// Edge-triggered: a refresh runs only on a hidden-to-shown change and removal only on
		/// shown-to-hidden, so repeated calls with the same value do nothing. Items and child areas
		/// get indicators only if _bLayerIndicatorsVisible is also true.
		/// </summary>
		public void ShowPlotLayerIndicatorsHeld(bool bShow)
		{
			// Show

			if (bShow)
			{
				// Refresh layer indicators if we are transitioning from hidden to shown
				
				if (!_bLayerIndicatorsVisibleHeld)
				{
					RefreshLayerIndicators();	
				}
				
				// Cache
				
				_bLayerIndicatorsVisibleHeld = true;
			}
			else // Hide
			{
				// Hide layer indicators if we are transitioning from shown to hidden
				
				if (_bLayerIndicatorsVisibleHeld)
				{
					RemoveAllLayerIndicators();	
				}
				
				// Cache
				
				_bLayerIndicatorsVisibleHeld = false;
			}
		}

		/// <summary>
		/// The item and child-area steps first remove indicators and re-add them only when
		/// _bLayerIndicatorsVisible is true; the landscape step rebuilds the overlay if one exists.
		/// </summary>
		public void RefreshLayerIndicators()
		{
			// Show current layer
			
			RefreshLayerItemIndicators();
			
			// Show children
			
			RefreshLayerChildAreaIndicators();
			
			// Show landscape indicators
			
			RefreshLayerLandscapeTerrainIndicators();
		}

		public bool IsValidPlotLayer(EPlotLayer plotLayer)
		{
			// EPlotLayer.None passes this check along with real layers, up to but excluding
			// NumLayers, so callers that must exclude None need their own test.
			return (plotLayer >= EPlotLayer.None) && (plotLayer < EPlotLayer.NumLayers);
		}
		
		/// <summary>
		/// Fails for layers outside the range accepted by IsValidPlotLayer and for indices past the
		/// layer array, logging an error only in the second case. On failure the out index is -1.
		/// </summary>
		public bool GetValidPlotLayerIndex(EPlotLayer plotLayer, out int plotLayerIndex)
		{
			plotLayerIndex = -1;
			
			// Check plot layer instance array index against prefab array length
			
			if (!IsValidPlotLayer(plotLayer))
			{
				return false;
			}

			// Check layer visual layer index vs layer instances array length
			
			if (((int)plotLayer) >= _plotLayerInstances.Length)
			{
				LevelEditorDebug.LogError("Plot layer index exceeds visual layer instances array length.");
				return false;
			}

			// Cache index
			
			plotLayerIndex = (int)plotLayer;
			return true;
		}

		/// <summary>
		/// Adds a null-entry check on top of GetValidPlotLayerIndex, so true means the returned
		/// instance can be used directly.
		/// </summary>
		public bool GetValidPlotLayerInstance(EPlotLayer plotLayer, out LevelEditorPlotLayer plotLayerInstance)
		{
			plotLayerInstance = null;
			
			// Check that a valid plot layer index has been passed in as a parameter
			
			if (!GetValidPlotLayerIndex(plotLayer, out int plotLayerIndex))
			{
				return false;
			}

			// Check for a valid plot layer instance
			
			if (_plotLayerInstances[plotLayerIndex] == null)
			{
				return false;
			}

			// Cache found plot layer instance
			
			plotLayerInstance = _plotLayerInstances[plotLayerIndex];
			return true;
		}

		/// <summary>
		/// Convenience overload that returns null where the bool overload returns false.
		/// </summary>
		public LevelEditorPlotLayer GetValidPlotLayerInstance(EPlotLayer plotLayer)
		{
			if (GetValidPlotLayerInstance(plotLayer, out LevelEditorPlotLayer plotLayerInstance))
			{
				return plotLayerInstance;	
			}
			
			return null;
		}
		
		/// <summary>
		/// Walks layers from the highest index down and returns the first non-null layer that
		/// reports landscape data at (x, y) for the given minimum terrain and object values; e.g.
		/// if layers 1 and 3 both have data, layer 3's PlotLayerType is returned.
		/// </summary>
		public bool GetTopmostPlotLayerForLandscapeCell(int x, int y, out EPlotLayer plotLayer, int minTerrainValue = 0, int minObjectValue = 0)
		{
			// Stays None when the array is null or no layer reports data for the cell.
			plotLayer = EPlotLayer.None;
			
			if (_plotLayerInstances == null)
			{
				return false;
			}

			int layerCount = _plotLayerInstances.Length;
			
			for (int i = layerCount - 1; i >= 0; --i)
			{
				if (_plotLayerInstances[i] == null)
				{
					continue;
				}

				if (_plotLayerInstances[i].HasLandscapeDataForCell(x, y, minTerrainValue, minObjectValue) == false)
				{
					continue;
				}

				plotLayer = _plotLayerInstances[i].PlotLayerType;
				return true;
			}
			
			return false;			
		}

		// Validation

		public void Validate(List<GameItemInstance> invalidItems = null)
		{
			// Requires avatar model for pathfinding reachability checks

			if (_plot.Model == null) 
			{
				// Dereferences _plot, so a plot must be set. Without a model the whole validation
				// is skipped and the previous IsValid and descriptions are kept.
				return;
			}

			// Reset validity status

			ResetValidStatus();
			
			// Check if layers are valid
			ValidatePlotLayers(out string invalidLayerLandscapeDataDescription, invalidItems);
			
			// Update validity status
			
			UpdateIsValid();
		}

		// Invalidate plot entrance reachability
		// This function is non-destructive and can be called more than once
		// Used to invalidate the plot (but not the layers) when plot entry is reachable but plot reachability fails
		
		public void ValidateWithReachabilityResults(List<GameItemInstance> invalidItems)
		{
			// Update the validity text
			
			InvalidDescriptionReachability = "Plot entrance reachability failure.";

			// Mark plot reachability items as invalid

			if (invalidItems != null) 
			{
				// For each non-null invalid item, the first layer holding it as a
				// LevelEditorPlotItem gets it marked invalid. The reachability description is set
				// before this loop even when the list is null or empty, so IsValid always ends up
				// false after this call.
				for (int j = 0; j < invalidItems.Count; ++j)
				{
					GameItemInstance invalidItem = invalidItems[j];
					
					if (invalidItem == null)
					{
						continue;
					}

					if (_plotLayerInstances == null)
					{
						continue;
					}

					int layerCount = _plotLayerInstances.Length;

					for (int i = 0; i < layerCount; ++i)
					{
						if (_plotLayerInstances[i] == null)
						{
							continue;
						}

						if (!_plotLayerInstances[i].HasPlotItem(invalidItem, out PlotItem plotItem, true))
						{
							continue;
						}

						LevelEditorPlotItem editorPlotItem = plotItem as LevelEditorPlotItem;
						
						if (editorPlotItem == null)
						{
							continue;
						}

						editorPlotItem.SetItemValid(false);

						// Stops at the first layer that holds the item, so an item held by two
						// layers is only marked in the lower-indexed one.
						break;
					}
				}
			}
			
			// Update validity status
			
			UpdateIsValid();
		}

		void UpdateIsValid()
		{
			// Valid only when both descriptions are null or empty; layer-level status is not
			// consulted here.
			IsValid = (string.IsNullOrEmpty(InvalidDescription)) && 
					  (string.IsNullOrEmpty(InvalidDescriptionReachability));
		}

		/// <summary>
		/// Clears plot and layer status but does not recompute IsValid; Validate calls
		/// UpdateIsValid after revalidating.
		/// </summary>
		public void ResetValidStatus()
		{
			InvalidDescription = string.Empty;
			InvalidDescriptionReachability = string.Empty;

			// Reset layer validation status
			
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					LevelEditorPlotLayer plotLayer = _plotLayerInstances[i];
					
					if (plotLayer != null)
					{
						plotLayer.ResetValidStatus();	
					}
				}
			}
		}

		public bool ValidatePlotLayers(out string invalidDescription, List<GameItemInstance> invalidItems = null, bool bSilent = false)
		{
			// Requires the layer array to exist. Steps run in order: per-layer validation,
			// pairwise co-existence checks, then landscape data checks; only the landscape
			// description and the growth of invalidItems decide the result.
			int layerCount = _plotLayerInstances.Length;

			// Records how many invalid items the caller had already collected, so only items added
			// during this call mark the plot invalid; e.g. a list arriving with 2 entries and
			// leaving with 3 triggers the generic item failure message.
			int invalidItemStartIdx = (invalidItems != null) ? (invalidItems.Count) : 0;
			
			// Validate each plot layer in upward order
			
			for (int i = 0; i < layerCount; ++i)
			{
				if (_plotLayerInstances[i] == null)
				{
					continue;
				}
				
				// Layers are validated from index 0 upward, and each may append to invalidItems.
				_plotLayerInstances[i].Validate(invalidItems);
			}

			// Verify co-existent plot layer validity
			
			ValidateCoExistentPlotLayerContent(EPlotLayer.BeachSea, EPlotLayer.Sand, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.BeachSea, EPlotLayer.Foliage, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.BeachSea, EPlotLayer.Path, out _, invalidItems, bSilent);

			ValidateCoExistentPlotLayerContent(EPlotLayer.Sand, EPlotLayer.BeachSea, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Sand, EPlotLayer.Foliage, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Sand, EPlotLayer.Path, out _, invalidItems, bSilent);

			ValidateCoExistentPlotLayerContent(EPlotLayer.Foliage, EPlotLayer.Sand, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Foliage, EPlotLayer.BeachSea, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Foliage, EPlotLayer.Path, out _, invalidItems, bSilent);

			ValidateCoExistentPlotLayerContent(EPlotLayer.Path, EPlotLayer.Sand, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Path, EPlotLayer.BeachSea, out _, invalidItems, bSilent);
			ValidateCoExistentPlotLayerContent(EPlotLayer.Path, EPlotLayer.Foliage, out _, invalidItems, bSilent);
			
			// Validate landscape data for each plot layer
			
		    ValidatePlotLandscapeData(out string invalidLayerLandscapeDataDescription);
			
			// Ensure plot is invalid if any items are invalid
			
			if ((invalidItems != null) && (invalidItems.Count > invalidItemStartIdx))
			{
				// A landscape failure description takes priority; the generic item message is used
				// only when landscape validation produced none.
				if (string.IsNullOrEmpty(invalidLayerLandscapeDataDescription))
				{
					invalidLayerLandscapeDataDescription = "Game item validation failure.";
				}
			}
			
			// Get report descriptions
			
			invalidDescription = invalidLayerLandscapeDataDescription;

			// Stores the result on the plot and clears any reachability failure, but IsValid is
			// not recomputed until UpdateIsValid runs.
			InvalidDescription = invalidDescription;
			InvalidDescriptionReachability = string.Empty;

			// True only when there was no landscape failure and no new invalid item.
			return string.IsNullOrEmpty(invalidDescription);
		}

		/// <summary>
		/// Missing or out-of-range layers count as compatible and return true. Otherwise the pair
		/// is judged by PlotLayerInstance.IsLayerContentValidCoExistent, which may add to
		/// invalidItems; bSilent suppresses only the log, not the false result.
		/// </summary>
		public bool ValidateCoExistentPlotLayerContent(EPlotLayer plotLayerType1, EPlotLayer plotLayerType2, out string invalidDescription, List<GameItemInstance> invalidItems = null, bool bSilent = false)
		{
			invalidDescription = string.Empty;

			// Check that layers are valid
			
			if ((!IsValidPlotLayer(plotLayerType1)) || (!IsValidPlotLayer(plotLayerType2)))
			{
				return true;
			}
			
			// Get plot layers
			
			LevelEditorPlotLayer plotLayer1 = GetValidPlotLayerInstance(plotLayerType1);
			
			if (plotLayer1 == null)
			{
				return true;
			}

			LevelEditorPlotLayer plotLayer2 = GetValidPlotLayerInstance(plotLayerType2);

			if (plotLayer2 == null)
			{
				return true;
			}

			// Check if layer contents coincide
			
			if (!PlotLayerInstance.IsLayerContentValidCoExistent(plotLayer1, plotLayer2, out invalidDescription, invalidItems))
			{
				if (!bSilent)
				{
					if (!string.IsNullOrEmpty(invalidDescription))
					{
						// A failure that carries a description is logged as an error; one without
						// a description is logged only as info.
						LevelEditorDebug.LogError("Failed to validate co-existent plot layer content for layers: " + LevelEditorUtil.GetPlotLayerString(plotLayerType1) + ", " + LevelEditorUtil.GetPlotLayerString(plotLayerType2) + ".", invalidDescription);	
					}
					else
					{
						LevelEditorDebug.LogInfo("Failed to validate co-existent plot layer content for layers: " + LevelEditorUtil.GetPlotLayerString(plotLayerType1) + ", " + LevelEditorUtil.GetPlotLayerString(plotLayerType2) + ".");	
					}
				}
				
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Checks every layer's landscape data against the persistent map's tile dimensions and its
		/// terrain, object, attribute and random map sizes, concatenating the failure descriptions;
		/// returns true when no layer failed.
		/// </summary>
		public bool ValidatePlotLandscapeData(out string invalidLandscapeDataDescription)
		{
			invalidLandscapeDataDescription = string.Empty;
			
			// Get landscape
			
			IMutableWorldMapResource mutableWorldMapResource = _plot.MetaMapZone.GetMutablePersistentMapResource();

			if (mutableWorldMapResource == null) 
			{
				if (mutableWorldMapResource == null)
				{
					LevelEditorDebug.LogInfo("Failed to validate plot landscape data on \"[" + PersistentPlotName + "]\", missing persistent map resource.");
					
					invalidLandscapeDataDescription = "Failed to validate plot landscape data, missing persistent map resource.";
					
					// A missing map resource sets a description yet returns true;
					// ValidatePlotLayers reads only the description, so the plot still ends up
					// marked invalid there.
					return true;
				}
			}

			// Get plot landscape dimensions
			
			mutableWorldMapResource.GetTileDimensions(out int landscapeW, out int landscapeH);
			MetamapLandscapeData metamapLandscapeData = mutableWorldMapResource.GetLandscapeData();

			// Without landscape data no layer is checked and the result is true with an empty
			// description.
			if (metamapLandscapeData != null) 
			{
				metamapLandscapeData.GetTerrainMapSize(out int landscapeTerrainMapW, out int landscapeTerrainMapH);
				metamapLandscapeData.GetObjectMapSize(out int landscapeObjectMapW, out int landscapeObjectMapH);
				metamapLandscapeData.GetAttributeMapSize(out int landscapeAttributeMapW, out int landscapeAttributeMapH);
				metamapLandscapeData.GetRandomMapSize(out int landscapeRandomMapW, out int landscapeRandomMapH);

				// Get tile dimensions

				FloorArea floorArea = _plot.FloorAreaReference.GetObject();
				
				if (floorArea == null)
				{
					// No floor area means no plot tile size; nothing has been appended yet, so the
					// description is empty and the result is true.
					return true;
				}

				// Plot size in tiles comes from the referenced floor area and is passed to each
				// layer together with the map sizes.
				int plotTileW = floorArea.tileSize.x;
				int plotTileH = floorArea.tileSize.y;

				LevelEditorDebug.LogInfo("Validating " + LevelEditorUtil.GetPlotLayersString(0, false, ", ") + " plot landscape data on plot \"" + PersistentPlotName + "\".");

				// Validate landscape data for each plot layer
				
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] != null) 
					{
						if (!_plotLayerInstances[i].ValidateLandscapeData(plotTileW, plotTileH, landscapeW, landscapeH,
						                                                  landscapeTerrainMapW, landscapeTerrainMapH,
						                                                  landscapeObjectMapW, landscapeObjectMapH,
						                                                  landscapeAttributeMapW, landscapeAttributeMapH,
						                                                  landscapeRandomMapW, landscapeRandomMapH,
						                                                  out string layerInvalidDescription))
						{
							// Descriptions are appended directly with no separator added here, so
							// each layer's text must carry its own punctuation or newline.
							invalidLandscapeDataDescription += layerInvalidDescription;
						}
					}
				}
				
				LevelEditorDebug.LogInfo("Plot \"" + PersistentPlotName + "\" validation accepted: " + (string.IsNullOrEmpty(invalidLandscapeDataDescription) ? "true" : "false") + ".");
			}

			return string.IsNullOrEmpty(invalidLandscapeDataDescription);
		}

		/// <summary>
		/// Single-layer variant: invalid layer types give a description and false, a layer without
		/// an instance counts as valid, and otherwise the same size check as
		/// ValidatePlotLandscapeData runs for that one layer.
		/// </summary>
		public bool ValidatePlotLayerLandscapeData(EPlotLayer plotLayerType, out string invalidLayerLandscapeDataDescription)
		{
			invalidLayerLandscapeDataDescription = string.Empty;
			
			// Check validity of plot layer type
		
			if (!IsValidPlotLayer(plotLayerType)) 
			{ 
				invalidLayerLandscapeDataDescription = "Invalid plot layer index.";
				return false;
			}

			if (!GetValidPlotLayerIndex(plotLayerType, out int plotLayerIndex)) 
			{
				invalidLayerLandscapeDataDescription = "Invalid plot layer index.";
				return false;
			}

			if (_plotLayerInstances[plotLayerIndex] == null) 
			{
				return true;
			}

			// Get landscape
			
			IMutableWorldMapResource mutableWorldMapResource = _plot.MetaMapZone.GetMutablePersistentMapResource();
			
			if (mutableWorldMapResource == null) 
			{
				if (mutableWorldMapResource == null)
				{
					invalidLayerLandscapeDataDescription = "Failed to validate landscape data, missing persistent map resource.";
					
					LevelEditorDebug.LogInfo("Failed to validate " + LevelEditorUtil.GetPlotLayerString(plotLayerType) + " plot landscape data on plot \"" + PersistentPlotName + "\", missing persistent map resource.");

					// As in ValidatePlotLandscapeData, a missing resource returns true while still
					// setting a description.
					return true;
				}
			}

			// Get plot landscape dimensions
			
			mutableWorldMapResource.GetTileDimensions(out int landscapeW, out int landscapeH);
			MetamapLandscapeData metamapLandscapeData = mutableWorldMapResource.GetLandscapeData();

			if (metamapLandscapeData != null) 
			{
				metamapLandscapeData.GetTerrainMapSize(out int landscapeTerrainMapW, out int landscapeTerrainMapH);
                metamapLandscapeData.GetObjectMapSize(out int landscapeObjectMapW, out int landscapeObjectMapH);
                metamapLandscapeData.GetAttributeMapSize(out int landscapeAttributeMapW, out int landscapeAttributeMapH);
                metamapLandscapeData.GetRandomMapSize(out int landscapeRandomMapW, out int landscapeRandomMapH);

                // Get tile dimensions

				FloorArea floorArea = _plot.FloorAreaReference.GetObject();
				
				if (floorArea == null)
				{
					return true;
				}

				int plotTileW = floorArea.tileSize.x;
				int plotTileH = floorArea.tileSize.y;

				LevelEditorDebug.LogInfo("Validating " + LevelEditorUtil.GetPlotLayerString(plotLayerType) + " plot landscape data on plot \"" + PersistentPlotName + "\".");

				// Validate landscape data for plot layer

				if (!_plotLayerInstances[plotLayerIndex].ValidateLandscapeData(plotTileW, plotTileH, landscapeW, landscapeH,
				                                                               landscapeTerrainMapW, landscapeTerrainMapH,
				                                                               landscapeObjectMapW, landscapeObjectMapH,
				                                                               landscapeAttributeMapW, landscapeAttributeMapH,
				                                                               landscapeRandomMapW, landscapeRandomMapH,
				                                                               out string layerInvalidDescription))
				{
					// Unlike the all-layer version, the first failure returns immediately and
					// replaces the description instead of appending.
					invalidLayerLandscapeDataDescription = layerInvalidDescription;
					return false;
				}
			}
			
			// Also logged as accepted when landscape data was missing and no layer check ran.
			LevelEditorDebug.LogInfo(LevelEditorUtil.GetPlotLayerString(plotLayerType) + " plot \"" + PersistentPlotName + "\" layer landscape validation accepted: true.");
			
			return true;
		}
		
		/// <summary>
		/// Static scan with every size passed in. GetPlotLayerLandscapeBounds supplies the layer
		/// index, the start column and row, and the terrain-map extent to scan. Returns false only
		/// when a scanned cell falls outside landscapeW by landscapeH, after logging the plot's
		/// identity; every other path returns true.
		/// </summary>
		public static bool ValidatePlotLayerLandscapeData(FloorAreaPlotInstance plot, EPlotLayer plotLayerType, int plotTileW, int plotTileH, int landscapeW, int landscapeH, int landscapeTerrainMapW, int landscapeTerrainMapH, int landscapeObjectMapW, int landscapeObjectMapH, int landscapeAttributeMapW, int landscapeAttributeMapH, int landscapeRandomMapW, int landscapeRandomMapH, out string invalidLayerLandscapeDataDescription)
		{
			invalidLayerLandscapeDataDescription = string.Empty;

			LevelEditorPlotLayer.GetPlotLayerLandscapeBounds(plotTileW, plotTileH, landscapeW, landscapeH, landscapeTerrainMapW, landscapeTerrainMapH, landscapeObjectMapW, landscapeObjectMapH, landscapeAttributeMapW, landscapeAttributeMapH, landscapeRandomMapW, landscapeRandomMapH, out int layerIndex, out int columnStartToClear, out int rowStartToClear, out int widthToClear, out int heightToClear, out int endColumnToClear, out int endRowToClear, out int terrainMapToClearWidth, out int terrainMapToClearHeight, out int objectMapToClearWidth, out int objectMapToClearHeight, out int attributeMapToClearWidth, out int attributeMapToClearHeight, out int randomMapToClearWidth, out int randomMapToClearHeight);

			// Check landscape terrain data

			bool bAnyMultiplePlotLayersHaveGroundCover = false;
			EPlotLayer plotLayer = EPlotLayer.None;
			
			for (int i = 0; i < terrainMapToClearHeight; ++i)
			{
				for (int j = 0; j < terrainMapToClearWidth; ++j)
				{
					int localCellX = j;
					int localCellY = i;
					// Local to global: with columnStartToClear 10 and rowStartToClear 4, local
					// cell (2, 3) becomes global cell (12, 7).
					int globalCellX = localCellX + columnStartToClear;
					int globalCellY = localCellY + rowStartToClear;

					// Check landscape bounds
					
					if ((globalCellX < 0) || (globalCellX >= landscapeW) || (globalCellY < 0) || (globalCellY >= landscapeH)) 
					{
						// The identity warning prefers the persistent name, then falls back to the
						// title floor area id; with neither, only the cell warning below is
						// logged.
						if ((!string.IsNullOrEmpty(plot.PersistentPlotName))) 
						{
							LevelEditorDebug.LogWarning("Plot Persistent Name " + plot.PersistentPlotName + ", " + " plot id " + plot.PlotUniqueId + ", " + " type " + plot.PlotType + ".");
						} 
						else if (plot.TitleAssetReference != null) 
						{
							FloorArea floorArea = plot.TitleAssetReference.GetObject();
							if (floorArea != null) 
							{
							  LevelEditorDebug.LogWarning("Plot Persistent Name is empty, floor id " + floorArea.Id + ", " + " plot id " + plot.PlotUniqueId + ", " + " type " + plot.PlotType + ".");
							}
						}

						LevelEditorDebug.LogWarning("Plot layer index exceeds map dimensions at cell " + globalCellX + ", " + globalCellY + ".");
						
						return false;
					}
					
					// Check if cell has multiple ground covers
					
					if (plotLayerType == EPlotLayer.BeachSea)
					{
						// If has beach sea ground cover
						
						bool bBeachSeaGroundCover = GroundcoverSystem.HasGroundcoverAtCell(layerIndex, globalCellX, globalCellY, "area", out int _);
						
						// If also has sand or foliage ground cover
						
						bool bMultiplePlotLayerGroundCover = GroundcoverSystem.HasGroundcoverAtCell(layerIndex, globalCellX, globalCellY, "area2", out int _);
						
						// Only BeachSea is examined here; a cell reporting groundcover under both
						// the "area" and "area2" keys sets the flag that enables the extra logging
						// in the second pass.
						if (bBeachSeaGroundCover && bMultiplePlotLayerGroundCover)
						{
							bAnyMultiplePlotLayersHaveGroundCover = true;
							plotLayer = EPlotLayer.BeachSea;
						}
					}

					// Logs once per scanned cell, so a large plot produces one log line per cell.
					LevelEditorDebug.LogInfo("GroundcoverSystem2 ValidatePlotLayerLandscapeData cell (" + globalCellX + "," + globalCellY + ") " + plotLayerType.ToString() + ".", plot);
				}
			}

			// Check landscape terrain data

			for (int i = 0; i < terrainMapToClearHeight; ++i)
			{
				for (int j = 0; j < terrainMapToClearWidth; ++j)
				{
					int localCellX = j;
					int localCellY = i;
					int globalCellX = localCellX + columnStartToClear;
					int globalCellY = localCellY + rowStartToClear;

					// Get landscape cell values

                    List<MapOverride> terrainMapOverrides = new List<MapOverride>();

                    // Gathers the terrain map overrides for z values 0 through 3 into one list,
                    // kept in z order.
                    for (int z = 0; z < 4; z++)
                    {
						List<MapOverride> objs = LandscapeMaps.GetTerrainMapsAt(layerIndex, globalCellX, globalCellY, z);
                        if (objs != null)
                        {
                            for (int t = 0; t < objs.Count; t++)
                            {
                                MapOverride mapOverride = objs[t];
                                terrainMapOverrides.Add(mapOverride);
                            }
                        }
                    }

                    int terrainValueCell = 0;
                    for (int z = 0; z < terrainMapOverrides.Count; z++)
                    {
                        MapOverride mapOverride = terrainMapOverrides[z];
                        // The last override whose Layer equals 2 wins, so a higher z replaces a
                        // lower one; with no such override the value stays 0.
                        if (mapOverride.Layer == 2)
                        {
                            terrainValueCell = mapOverride.Value;
                        }
                    }

                    // This second pass only logs, and only after the first pass flagged a cell; it
                    // never changes the return value.
                    if (bAnyMultiplePlotLayersHaveGroundCover)
					{
						GroundcoverSystem.GetGroundcoverAtCell(layerIndex, globalCellX, globalCellY, "area", out int _);
						LevelEditorDebug.LogInfo("GroundcoverSystem2 ValidatePlotLayerLandscapeData cell (" + globalCellX + "," + globalCellY + ") LandscapeTerrainMapValue " + terrainValueCell + ".", plot);
					}
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// True only if every existing layer blocks navigation and no visual belongs to an item
		/// with restriction level 0 that collides with the nav mesh. A null layer array with no
		/// such items also returns true.
		/// </summary>
		public bool IsValidForNoNavigation()
		{
			// Check layers for navigation

			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					if (!_plotLayerInstances[i].DoesLayerBlockNavigation())
					{
						return false;
					}
				}
			}
			
			// Check gameItems for navigation

			if (_plotItemLayerVisuals != null)
			{
				foreach (KeyValuePair<GameItemInstance, LevelEditorPlotItemLayerVisual> pair in _plotItemLayerVisuals)
				{
					// pair.Key is dereferenced without a null check; Dictionary keys cannot be
					// null, so this is sound.
					FloorAreaPlotItem plotItem = pair.Key.GetPlotItem();
					
					if (plotItem == null)
					{
						continue;
					}

					// Items at any nonzero restriction level are ignored by this check.
					if (plotItem.PlotLayerRestrictionLevel != 0)
					{
						continue;
					}

					if (!pair.Key.CollidesWithNavMesh())
					{
						continue;
					}

					return false;
				}
			}

			return true;
		}

		// Plot activation items

		public void CreatePlotActivationItems()
		{
			// Destroy existing instances
			
			DestroyPlotActivationItems();

			// Refresh cached list
			
			EnsurePlotActivationItemsListExists();
			
			// Find all plot activation items on plot layers
			
			if (_plotLayerInstances != null)
			{
				// The list was just emptied and each layer appends its own finds, so afterwards it
				// holds only the results of this pass.
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					_plotLayerInstances[i].FindPlotActivationItems(_plotActivationItems);
				}
			}
		}

		/// <summary>
		/// Destroys each entry's GameObject and then empties the list; the list object itself is
		/// kept for reuse.
		/// </summary>
		void DestroyPlotActivationItems()
		{
			if (_plotActivationItems != null)
			{
				for (int i = 0; i < _plotActivationItems.Count; ++i)
				{
					DestroyPlotActivationItem(_plotActivationItems[i]);
				}
				
				_plotActivationItems.Clear();
			}
		}

		public void EnsurePlotActivationItemsListExists()
		{
			if (_plotActivationItems == null)
			{
				_plotActivationItems = new List<PlotActivationItem>();
			}
		}

		/// <summary>
		/// Linear search comparing the Item property by reference; a null item or a missing list
		/// returns false.
		/// </summary>
		public bool IsPlotActivationItem(GameItemInstance item)
		{
			if ((_plotActivationItems != null) && (item != null))
			{
				for (int i = 0; i < _plotActivationItems.Count; ++i)
				{
					if (_plotActivationItems[i] == null)
					{
						continue;
					}

					if (_plotActivationItems[i].Item == item)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Skips items already present. Creation returns null for items not on their final layer,
		/// without an entity or GameObject, or with no matching category, and then nothing is
		/// added. _plotActivationItems must already exist, e.g. via
		/// EnsurePlotActivationItemsListExists.
		/// </summary>
		public void AddPlotActivationItem(GameItemInstance item)
		{
			if (!IsPlotActivationItem(item))
			{
				PlotActivationItem plotActivationItem = CreatePlotActivationItem(item);

				if (plotActivationItem != null) 
				{
					_plotActivationItems.Add(plotActivationItem);
				}
			}
		}

		public void RemovePlotActivationItem(GameItemInstance item)
		{ 
			if ((_plotActivationItems != null) && (item != null))
			{
				// Removes every entry for the item, but unlike DestroyPlotActivationItems it does
				// not destroy the entries' GameObjects.
				_plotActivationItems.RemoveAll((elem) => { return (elem.Item == item); });
			}
		}

		/// <summary>
		/// First toggles layer indicators through the edge-triggered Held path, then forwards both
		/// flags to each activation item; list entries must be non-null here.
		/// </summary>
		public void ShowPlotActivationItemIndicators(bool bShow, bool bSelected)
		{
			// Show layer indicators
			
			ShowPlotLayerIndicatorsHeld(bShow);
			
			// Show activation item indicators
			
			if (_plotActivationItems != null)
			{
				for (int i = 0; i < _plotActivationItems.Count; ++i)
				{
					_plotActivationItems[i].ShowPlotActivationItemIndicators(bShow, bSelected);
				}
			}
		}

		/// <summary>
		/// Builds an activation item only when the item's top layer index equals its final plot
		/// layer index and the item has a resolvable entity and GameObject. The first category test
		/// that matches, in the order below, selects the subclass.
		/// </summary>
		PlotActivationItem CreatePlotActivationItem(GameItemInstance item)
		{
			int topLayerIdx = Plot.GetTopLayerIdx(item);
			int finalPlotLayerIdx = Plot.GetFinalPlotLayerIdxForItem(item);

			if (topLayerIdx == finalPlotLayerIdx)
			{
				GameItemAssetReference entityAssetReference = item.EntityAssetRef;

				if (entityAssetReference != null)
				{
					IEntity entity = entityAssetReference.GetObject();

					if (entity != null)
					{
						PlotActivationItem plotActivationItem = null;

						GameObject itemObject = item.GameObject;

						if (itemObject != null)
						{
							Transform itemTransform = itemObject.transform;

							if (itemTransform != null)
							{
								// Parented to the item with an identity local transform, so it
								// follows the item's position, rotation and scale.
								GameObject itemActivationObject = new GameObject(nameof(PlotActivationItem));

								if (itemActivationObject != null)
								{
									itemActivationObject.transform.SetParent(itemTransform);
									itemActivationObject.transform.localPosition = Vector3.zero;
									itemActivationObject.transform.localRotation = Quaternion.identity;
									itemActivationObject.transform.localScale = Vector3.one;
									
									// Test order decides overlaps: an entity passing both IsMine
									// and IsStunMine would get PlotActivationMineItem, because
									// IsMine is tested first.
									if (EntityCategories.IsBomb(entity))
									{
										plotActivationItem = new PlotActivationBombItem(itemActivationObject);
									} 
									else if (EntityCategories.IsMine(entity))
									{
										plotActivationItem = new PlotActivationMineItem(itemActivationObject);
									} 
									else if (EntityCategories.IsSpike(entity))
									{
										plotActivationItem = new PlotActivationSpikeItem(itemActivationObject);
									} 
									else if (EntityCategories.IsCannon(entity))
									{
										plotActivationItem = new PlotActivationCannonItem(itemActivationObject);
									} 
									else if (EntityCategories.IsStunMine(entity))
									{
										plotActivationItem = new PlotActivationStunMineItem(itemActivationObject);
									} 
									else if (EntityCategories.IsSpikeTrap(entity))
									{
										plotActivationItem = new PlotActivationSpikeTrapItem(itemActivationObject);
									} 
									else if (EntityCategories.IsFireDartTrap(entity))
									{
										plotActivationItem = new PlotActivationFireDartTrapItem(itemActivationObject);
									}
									else if (EntityCategories.IsFlameThrower(entity))
									{
										plotActivationItem = new PlotActivationFlamethrowerItem(itemActivationObject);
									}
									else if (EntityCategories.IsSpringBoard(entity))
									{
										plotActivationItem = new PlotActivationSpringBoardItem(itemActivationObject);
									} 
									else if (EntityCategories.IsMineSweeper(entity))
									{
										plotActivationItem = new PlotActivationMineSweeperItem(itemActivationObject);
									}

									if (plotActivationItem != null)
									{
										// Links the wrapper back to its item;
										// UpdatePlotActivationItems and RemovePlotActivationItem
										// match on this property.
										plotActivationItem.Item = item;
									}
								}
							}
						}

						return plotActivationItem;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// UnityEngine.Object.Destroy takes effect at the end of the frame, and the wrapper is not
		/// removed from any list here.
		/// </summary>
		void DestroyPlotActivationItem(PlotActivationItem activationItem)
		{
			if (activationItem != null)
			{
				GameObject activationObject = activationItem.gameObject;

				if (activationObject != null)
				{
					UnityEngine.Object.Destroy(activationObject);
				}
			}
		}
		
		/// <summary>
		/// Prunes in place: the index advances only when nothing is removed, so the element that
		/// shifts into slot i is checked next; e.g. with [A, gone, B], after removing the second
		/// entry B is checked at index 1. Entries must be non-null.
		/// </summary>
		void UpdatePlotActivationItems()
		{
			if (_plotActivationItems != null) 
			{
				for (int i = 0; i < _plotActivationItems.Count;)
				{ 
					if (_plotActivationItems[i].Item == null) 
					{
						_plotActivationItems.RemoveAt(i);
						continue;
					}

					++i;
				}
			}
		}

		// Plot layer creation

		void CreatePlotLayers()
		{
			// Destroy any existing plot layer instances
			
			DestroyPlotLayers();

			// Layers are created under the plot's static objects group; without it the old layers
			// are already destroyed and _plotLayerInstances stays null.
			GameObject staticObjectsGroupObject = Plot.StaticObjectsGroup;
			
			if (staticObjectsGroupObject == null)
			{
				return;
			}
			
			Transform staticObjectsGroupTransform = staticObjectsGroupObject.transform;

			if (staticObjectsGroupTransform == null)
			{
				return;
			}

			// Access visual layers group on plot
			
			GameObject visualLayersGroupObject = new GameObject("VisualLayersGroup");
			
			if (visualLayersGroupObject == null)
			{
				LevelEditorDebug.LogWarning("Failed to create plot layer visuals on plot persistent name " + PersistentPlotName + ", null visual layers group object.");
				return;
			}

			// Parent visual layers group to layer parent transform
			
			Transform visualLayersGroupTransform = visualLayersGroupObject.transform;

			if (visualLayersGroupTransform == null)
			{
				LevelEditorDebug.LogWarning("Failed to create plot layer visuals on plot persistent name " + PersistentPlotName + ", null visual layers group transform.");
				return;
			}
			
			// Reset the local transform so layers sit at the group's origin with no extra rotation
			// or scale.
			visualLayersGroupTransform.SetParent(staticObjectsGroupTransform);
			visualLayersGroupTransform.localRotation = Quaternion.identity;
			visualLayersGroupTransform.localPosition = Vector3.zero;
			visualLayersGroupTransform.localScale = Vector3.one;

			// Create plot layer instances for each ground cover prefab
			
			int plotLayerInstanceCount = PrefabManager.Prefab.GroundCover.Length;
			
			// Sized by NumLayers while the loop runs over the prefab count, and plotLayerIdx
			// advances once per prefab, so prefab i fills layer slot i. The prefab array must not
			// be longer than NumLayers.
			_plotLayerInstances = new LevelEditorPlotLayer[(int)EPlotLayer.NumLayers];
			
			for (int plotLayerIdx = 0, i = 0; i < plotLayerInstanceCount; ++i)
			{
				GameObject groundCoverPrefab = PrefabManager.Prefab.GroundCover[i];
				
				if (groundCoverPrefab == null)
				{
					// A null prefab leaves its slot null while keeping later prefabs aligned with
					// their EPlotLayer index.
					plotLayerIdx++;
					continue;
				}

				// If has ground cover, create plot layer instance
				
				LevelEditorPlotLayer newPlotLayer = null;

                LevelEditorDebug.LogInfo("find " + LevelEditorUtil.GetPlotLayerString((EPlotLayer)plotLayerIdx) + " enter", Plot.MapOverlay);

                newPlotLayer = LevelEditorPlotLayer.Instantiate((EPlotLayer)plotLayerIdx, groundCoverPrefab, visualLayersGroupObject);

				LevelEditorDebug.LogInfo("find " + LevelEditorUtil.GetPlotLayerString((EPlotLayer)plotLayerIdx) + " exit", Plot.MapOverlay);

				if (newPlotLayer != null)
				{
					// Set ground cover to transparent if plot layer is not built yet
					newPlotLayer.ModifyPlotLayer();
				}

				// A failed Instantiate stores null, which every other method treats as an absent
				// layer.
				_plotLayerInstances[plotLayerIdx] = newPlotLayer;
			
				plotLayerIdx++;
			}
		}

		/// <summary>
		/// Destroys the layer instances, then destroys every child of a VisualLayersGroup found
		/// under the static objects group. Children are collected into a list first, so the
		/// hierarchy is not walked while objects are being destroyed.
		/// </summary>
		void DestroyPlotLayers()
		{
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					_plotLayerInstances[i].Destroy();
				}
				
				_plotLayerInstances = null;
			}

			List<GameObject> children = new List<GameObject>();
			int childCount = 0;

			GameObject staticObjectsGroupObject = Plot.StaticObjectsGroup;

			if (staticObjectsGroupObject != null)
			{
				Transform staticObjectsGroupTransform = staticObjectsGroupObject.transform;

				if (staticObjectsGroupTransform != null)
				{
					// Transform.Find with a plain name looks among direct children only, matching
					// the name that CreatePlotLayers gives its group.
					Transform visualLayersGroupTransform = staticObjectsGroupTransform.Find("VisualLayersGroup");

					if (visualLayersGroupTransform != null)
					{
						childCount = visualLayersGroupTransform.childCount;

						for (int i = 0; i < childCount; ++i)
						{
							children.Add(visualLayersGroupTransform.GetChild(i).gameObject);
						}
					}
				}
			}
			

			int children_len = children.Count;

			for (int i = 0; i < children_len; ++i)
			{
				GameObject layerObject = children[i];

				if (layerObject == null)
				{
					continue;
				}

				UnityEngine.Object.Destroy(layerObject);
			}
		}

		/// <summary>
		/// Parents the overlay to the parent of the plot's tile group, at local origin; without a
		/// tile group, or with a parentless one, it logs a warning and returns null.
		/// </summary>
		LevelEditorPlotVisualOverlay CreateLevelEditorOverlay()
		{
			// Cannot create if we cannot find a parent for the level editor plot overlay
			
			Transform tilesGroupParentTransform = (Plot.HasTileGroup) ? (Plot.PlotTileGroup.transform.parent) : (null);

			if (tilesGroupParentTransform == null)
			{
				LevelEditorDebug.LogWarning("Cannot create level editor overlay, plot tile group has no parent.");
				return null;
			}

			return LevelEditorPlotVisualOverlay.Instantiate(_plot, tilesGroupParentTransform, new Vector3(0.0f, 0.0f, 0.0f));
		}

		/// <summary>
		/// Teardown is delegated to the overlay's own Destroy.
		/// </summary>
		void DestroyLevelEditorOverlay()
		{
			if (_levelEditorOverlay != null)
			{
				_levelEditorOverlay.Destroy();
			}
		}

		void ProcessPendingRefreshLandscape()
		{
			// The flag is cleared first, so a refresh requested while this runs schedules another
			// pass rather than being lost.
			_bLandscapeRefreshPending = false;

			if ((_plotLayerInstances != null) && (_plotLayerInstances.Length > 0))
			{
				// Populate terrain startup map for user impacted landscape, to match cost to procedural landscape impacts.
				
				if (!GetValidPlotLayerInstance(EPlotLayer.Sand, out LevelEditorPlotLayer sandPlotLayer))
				{
					// Returns early unless a Sand layer instance exists; the other layers are then
					// not refreshed either.
					return;
				}

				if (sandPlotLayer == null)
				{
					return;
				}
				
				sandPlotLayer.RefreshGroundCoverVisibility();
				
				// Update the landscape

                for (int i = 0; i < _plotLayerInstances.Length; ++i)
                {
                    if (_plotLayerInstances[i] != null) 
                    {
						_plotLayerInstances[i].RefreshGroundCoverVisibility();
						// break stops after the lowest-indexed non-null layer, so only that one
						// layer is refreshed in this loop.
						break;
                    }
                }
            }
		} 

		/// <summary>
		/// Removes indicators from layers, item visuals and child-area visuals. Keys are copied to
		/// lists first and each visual is then looked up by key, so no lookup happens during
		/// enumeration.
		/// </summary>
		public void RemoveAllLayerIndicators()
		{
			int layerIndicatorCount = 0;
			
			// Remove terrain layer indicators

			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					layerIndicatorCount += _plotLayerInstances[i].RemoveAllLayerIndicators();
				}
			}

			// Remove item layer indicators
			
			if (_plotItemLayerVisuals != null)
			{
				List<GameItemInstance> keyList = new List<GameItemInstance>();

				foreach (KeyValuePair<GameItemInstance, LevelEditorPlotItemLayerVisual> pair in _plotItemLayerVisuals)
				{
					keyList.Add(pair.Key);
				}

				foreach (GameItemInstance item in keyList)
				{
					if (_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual itemLayerVisual))
					{
						if (itemLayerVisual != null)
						{
							layerIndicatorCount += itemLayerVisual.RemoveAllLayerIndicators() ? 1 : 0;
						}
					}
				}
				
				keyList.Clear();
			}
			
			// Remove child area layer indicators
			
			if (_plotChildAreaLayerVisuals != null)
			{
				List<FloorAreaInstance> keyList = new List<FloorAreaInstance>();

				foreach (KeyValuePair<FloorAreaInstance, LevelEditorPlotChildAreaLayerVisual> pair in _plotChildAreaLayerVisuals)
				{
					keyList.Add(pair.Key);
				}

				foreach (FloorAreaInstance floorArea in keyList)
				{
					if (_plotChildAreaLayerVisuals.TryGetValue(floorArea, out LevelEditorPlotChildAreaLayerVisual childAreaLayerVisual))
					{
						if (childAreaLayerVisual != null)
						{
							layerIndicatorCount += childAreaLayerVisual.RemoveAllLayerIndicators() ? 1 : 0;
						}
					}
				}
				
				keyList.Clear();
			}
		}

		/// <summary>
		/// Wraps the item in a LevelEditorPlotItem on the layer when the layer exists, and updates
		/// the item's visual either way, so an item whose layer is absent still gets a visual.
		/// </summary>
		void AddItemToLayer(GameItemInstance item, EPlotLayer plotLayer)
		{
			// Add item to plot layer

			if (GetValidPlotLayerInstance(plotLayer, out LevelEditorPlotLayer plotLayerInstance))
			{
				plotLayerInstance.AddPlotItem(new LevelEditorPlotItem(item, plotLayerInstance));
			}
			
			// Update visual
			
			CheckAddPlotItemLayerVisual(item, plotLayer);
		}

		/// <summary>
		/// Removes the item from every layer, not just the first one holding it, then drops its
		/// visual.
		/// </summary>
		void RemoveItemFromAnyLayer(GameItemInstance item)
		{
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					_plotLayerInstances[i].RemovePlotItem(item);
				}
			}
			
			// Remove visual
			
			RemovePlotItemLayerVisual(item);
		}

		bool DoesItemExistInAnyLayer(GameItemInstance item)
		{
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}
				
					// Returns on the first layer that holds the item; null layers are skipped.
					if (_plotLayerInstances[i].HasPlotItem(item, out _))
					{
						return true;
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// Reads the layer recorded on the item's visual instead of searching the layers; None when
		/// there is no visual or it is a null placeholder.
		/// </summary>
		public EPlotLayer FindItemPlotLayer(GameItemInstance item)
		{
			if (_plotItemLayerVisuals != null)
			{
				if (_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual itemLayerVisual))
				{
					if (itemLayerVisual != null)
					{
						return itemLayerVisual.PlotLayer;
					}
				}
			}
			
			return EPlotLayer.None;
		}
		
		/// <summary>
		/// Random-map plots ignore child areas entirely, non-canvas plots only refresh indicators,
		/// and canvas plots add the area to the layer and then update its visual.
		/// </summary>
		void AddFloorAreaToLayer(FloorAreaInstance floorArea, EPlotLayer plotLayer)
		{
			// Random Map Area does not use child areas

			if (_plot.IsMapTypeRandomMap())
			{
				return;
			}

			// CanvasArea uses child areas

			if (!_plot.IsCanvasType())
			{
				// Flooring does not add child floor areas to plot layer

				if (_bLayerIndicatorsVisible)
				{
					RefreshLayerChildAreaIndicators();
				}

				return;
			}

			// Add child floor area to plot layer
			
			if (GetValidPlotLayerInstance(plotLayer, out LevelEditorPlotLayer plotLayerInstance))
			{
				plotLayerInstance.AddChildArea(new LevelEditorPlotChildArea(floorArea, plotLayerInstance));
			}
			
			// Update visual

			CheckAddPlotChildAreaLayerVisual(floorArea, plotLayer);
		}

		/// <summary>
		/// Removes the area from every layer, then drops its visual.
		/// </summary>
		void RemoveFloorAreaFromAnyLayer(FloorAreaInstance floorArea)
		{
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}

					_plotLayerInstances[i].RemoveChildArea(floorArea);
				}
			}
			
			// Remove visual
			
			RemovePlotChildAreaLayerVisual(floorArea);
		}

		bool DoesFloorAreaExistInAnyLayer(FloorAreaInstance floorArea)
		{
			if (_plotLayerInstances != null)
			{
				for (int i = 0; i < _plotLayerInstances.Length; ++i)
				{
					if (_plotLayerInstances[i] == null)
					{
						continue;
					}
					
					// Returns on the first layer that holds the area.
					if (_plotLayerInstances[i].HasChildArea(floorArea, out _))
					{
						return true;
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// _plotItemLayerVisuals must exist. A visual on a different layer is updated in place; a
		/// missing key gets a null placeholder that AddPlotItemLayerVisual then replaces; an
		/// existing key with a null visual is left as is.
		/// </summary>
		void CheckAddPlotItemLayerVisual(GameItemInstance item, EPlotLayer plotLayer)
		{
			// Check for existing object in case of updated type
			
			if (_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual itemLayerVisual))
			{
				if (itemLayerVisual != null)
				{
					// If object does not match updated type, update it
					
					if (itemLayerVisual.PlotLayer != plotLayer)
					{
						UpdatePlotItemLayerVisual(item, plotLayer);
					}
				}
			}
			else
			{
				// If visual cannot be created, destroy item
				
				if (!_plotItemLayerVisuals.TryAdd(item, null))
				{
					// When the key cannot be added, the item's GameObject is destroyed after the
					// warning.
					LevelEditorDebug.LogWarning("Failed to create plot layer item visual, object is already present on plot \"" + PersistentPlotName + "\".");
					item.DestroyGameObject();
					
					return;
				}

				// Create plot layer visual for entity
				
				AddPlotItemLayerVisual(item, plotLayer);	
			}
		}

		/// <summary>
		/// Destroys any visual already stored for the item before creating a new one; if
		/// Instantiate returns null, the dictionary entry is not replaced.
		/// </summary>
		void AddPlotItemLayerVisual(GameItemInstance item, EPlotLayer plotLayer)
		{
			// Check plot layer object identification
			
			if (_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual foundItemLayerVisual))
			{
				if (foundItemLayerVisual != null)
				{
					// Destroy plot layer
					
					LevelEditorPlotItemLayerVisual.Destroy(foundItemLayerVisual);
				}
			}

			// Create plot layer visual
			
			LevelEditorPlotItemLayerVisual itemLayerVisual = LevelEditorPlotItemLayerVisual.Instantiate(item, plotLayer);

			if (itemLayerVisual != null)
			{
				// Cache visual
				
				_plotItemLayerVisuals[item] = itemLayerVisual;
				
				// Update visual if currently displayed
				
				if (_bLayerIndicatorsVisible)
				{
					// New indicators are added at once only while indicators are shown; otherwise
					// a later refresh adds them.
					itemLayerVisual.AddLayerItemIndicators();
				}
			}
		}

		/// <summary>
		/// Destroys the visual if present, then removes the key whether or not a visual existed.
		/// </summary>
		void RemovePlotItemLayerVisual(GameItemInstance item)
		{
			// Check plot layer object identification
			
			if (_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual foundItemLayerVisual))
			{
				if (foundItemLayerVisual != null)
				{
					// Destroy plot layer
					
					LevelEditorPlotItemLayerVisual.Destroy(foundItemLayerVisual);
				}
			}
			
			// Erase visual reference
			
			_plotItemLayerVisuals.Remove(item);
		}

		/// <summary>
		/// EPlotLayer.None removes the visual and its key. Otherwise the visual switches layer, and
		/// indicators are rebuilt only when UpdatePlotLayer reports a change and indicators are
		/// shown.
		/// </summary>
		void UpdatePlotItemLayerVisual(GameItemInstance item, EPlotLayer plotLayer)
		{
			// Check existing item visual
			
			if (!_plotItemLayerVisuals.TryGetValue(item, out LevelEditorPlotItemLayerVisual foundItemLayerVisual))
			{
				LevelEditorDebug.LogWarning("Failed to update plot layer visuals on plot persistent name \"" + PersistentPlotName + "\", found missing visual.");
				return;
			}

			// Destroy visual if no longer needed
			
			if (plotLayer == EPlotLayer.None)
			{
				if (foundItemLayerVisual != null)
				{
					foundItemLayerVisual.Destroy();
				}
				
				_plotItemLayerVisuals.Remove(item);
				return;
			}

			// Update visual
			
			bool bUpdated = false;
			
			if (foundItemLayerVisual != null)
			{
				bUpdated = foundItemLayerVisual.UpdatePlotLayer(plotLayer);
			}

			// Refresh visual if updated and currently displayed
			
			if (!bUpdated || (_bLayerIndicatorsVisible == false))
			{
				return;
			}

			// Remove before add so the visual does not keep indicators for its old layer.
			foundItemLayerVisual.RemoveAllLayerIndicators();
			foundItemLayerVisual.AddLayerItemIndicators();
		}

		/// <summary>
		/// Every visual loses its indicators and regains them only when _bLayerIndicatorsVisible is
		/// true, so the same call also clears indicators while they are hidden.
		/// </summary>
		void RefreshLayerItemIndicators()
		{
			// Skip if missing visual layer indicators

			if (_plotItemLayerVisuals == null)
			{
				return;
			}
			
			// Process existing layer item listeners
			
			foreach (KeyValuePair<GameItemInstance, LevelEditorPlotItemLayerVisual> pair in _plotItemLayerVisuals)
			{
				// Erase indicators if already present
				
				if (pair.Value != null)
				{
					pair.Value.RemoveAllLayerIndicators();
				}
				
				// Create indicators once user is done editing layer items
				
				if (_bLayerIndicatorsVisible)
				{
					if (pair.Value != null)
					{
						pair.Value.AddLayerItemIndicators();
					}
				}
			}
		}

		/// <summary>
		/// Mirrors CheckAddPlotItemLayerVisual for child areas: update in place on a layer change,
		/// or add a null placeholder and then create the visual.
		/// </summary>
		void CheckAddPlotChildAreaLayerVisual(FloorAreaInstance floorArea, EPlotLayer plotLayer)
		{
			// Check for existing object in case of updated type

			if (_plotChildAreaLayerVisuals.TryGetValue(floorArea, out LevelEditorPlotChildAreaLayerVisual childAreaLayerVisual))
			{
				if (childAreaLayerVisual != null)
				{
					// If object does not match updated type, update it
					
					if (childAreaLayerVisual.PlotLayer != plotLayer)
					{
						UpdatePlotChildAreaLayerVisual(floorArea, plotLayer);
					}
				}
			}
			else
			{
				// If visual cannot be created, destroy child floor area
				
				if (!_plotChildAreaLayerVisuals.TryAdd(floorArea, null))
				{
					LevelEditorDebug.LogWarning("Failed to create plot child floor area layer visual, floor area is already present on plot \"" + PersistentPlotName + "\".");
					
					// Destroys the floor area's GameObject through UnityEngine.Object.Destroy,
					// taking effect at the end of the frame.
					UnityEngine.Object.Destroy(floorArea.GameObject);
					return;
				}

				// Create plot layer visual for floor object
				
				AddPlotChildAreaLayerVisual(floorArea, plotLayer);	
			}
		}

		/// <summary>
		/// Destroys any visual already stored for the area before creating a new one; a null result
		/// from Instantiate leaves the entry unchanged.
		/// </summary>
		void AddPlotChildAreaLayerVisual(FloorAreaInstance floorArea, EPlotLayer plotLayer)
		{
			// Check plot layer object identification
			
			if (_plotChildAreaLayerVisuals.TryGetValue(floorArea, out LevelEditorPlotChildAreaLayerVisual foundChildAreaLayerVisual))
			{
				if (foundChildAreaLayerVisual != null)
				{
					// Destroy plot layer
					
					LevelEditorPlotChildAreaLayerVisual.Destroy(foundChildAreaLayerVisual);
				}
			}
			
			// Create PlotChildArea layer visual

			LevelEditorPlotChildAreaLayerVisual childAreaLayerVisual = LevelEditorPlotChildAreaLayerVisual.Instantiate(floorArea, plotLayer);

			if (childAreaLayerVisual != null)
			{
				// Cache visual
				
				_plotChildAreaLayerVisuals[floorArea] = childAreaLayerVisual;

				// Update visual if currently displayed
				
				if (_bLayerIndicatorsVisible)
				{
					childAreaLayerVisual.AddLayerChildAreaIndicators();	
				}
			}
		}

		/// <summary>
		/// Destroys the visual if present, then removes the key whether or not a visual existed.
		/// </summary>
		void RemovePlotChildAreaLayerVisual(FloorAreaInstance floorArea)
		{
			if (_plotChildAreaLayerVisuals.TryGetValue(floorArea, out LevelEditorPlotChildAreaLayerVisual foundChildAreaLayerVisual))
			{
				// Destroy plot layer visual
				
				if (foundChildAreaLayerVisual != null)
				{
					LevelEditorPlotChildAreaLayerVisual.Destroy(foundChildAreaLayerVisual);
				}
			}
			
			// Erase visual reference
			
			_plotChildAreaLayerVisuals.Remove(floorArea);
		}

		/// <summary>
		/// EPlotLayer.None removes the visual and its key; otherwise indicators are rebuilt only
		/// when the layer actually changed and indicators are shown.
		/// </summary>
		void UpdatePlotChildAreaLayerVisual(FloorAreaInstance floorArea, EPlotLayer plotLayer)
		{
			// Check existing item visual
			
			if (!_plotChildAreaLayerVisuals.TryGetValue(floorArea, out LevelEditorPlotChildAreaLayerVisual foundChildAreaLayerVisual))
			{
				LevelEditorDebug.LogWarning("Failed to update plot child floor area layer visuals on plot persistent name \"" + PersistentPlotName + "\", found missing visual.");
				return;
			}

			// Destroy visual if no longer needed
			
			if (plotLayer == EPlotLayer.None)
			{
				if (foundChildAreaLayerVisual != null)
				{
					foundChildAreaLayerVisual.Destroy();
				}
				
				_plotChildAreaLayerVisuals.Remove(floorArea);
				return;
			}

			// Update visual
			
			bool bUpdated = false;
			
			if (foundChildAreaLayerVisual != null)
			{
				bUpdated = foundChildAreaLayerVisual.UpdatePlotLayer(plotLayer);
			}

			// Refresh visual if updated and currently displayed
			
			if (!bUpdated || (_bLayerIndicatorsVisible == false))
			{
				return;
			}
			
			foundChildAreaLayerVisual.RemoveAllLayerIndicators();
			foundChildAreaLayerVisual.AddLayerChildAreaIndicators();
		}

		/// <summary>
		/// Clears indicators on every child-area visual and re-adds them only while
		/// _bLayerIndicatorsVisible is true.
		/// </summary>
		void RefreshLayerChildAreaIndicators()
		{
			// Skip if missing visual layer indicators

			if (_plotChildAreaLayerVisuals == null)
			{
				return;
			}

			// Process existing layer child floor area listeners
			
			foreach (KeyValuePair<FloorAreaInstance, LevelEditorPlotChildAreaLayerVisual> pair in _plotChildAreaLayerVisuals)
			{
				// Erase indicators if already present
				
				if (pair.Value != null)
				{
					pair.Value.RemoveAllLayerIndicators();
				}

				// Create indicators once user is done editing layer items
				
				if (_bLayerIndicatorsVisible)
				{
					if (pair.Value != null)
					{
						pair.Value.AddLayerChildAreaIndicators();
					}
				}
			}
		}
		
		/// <summary>
		/// Landscape indicators are drawn by the overlay, so refreshing them means rebuilding it;
		/// nothing happens without an overlay.
		/// </summary>
		void RefreshLayerLandscapeTerrainIndicators()
		{
			if (_levelEditorOverlay == null)
			{
				return;
			}
			
			_levelEditorOverlay.Rebuild();
		}

		// Private member data

		private LevelEditorConfig _levelEditorConfig;
		private LevelEditorPlotVisualOverlayConfig _plotVisualOverlayConfig;
		private FloorAreaPlotInstance _plot;
		private LevelEditorPlotLayer[] _plotLayerInstances;
		/// <summary>
		/// Gates whether refreshes add indicators and whether layer landscape indicators update in
		/// Update.
		/// </summary>
		private bool _bLayerIndicatorsVisible;
		/// <summary>
		/// Last value given to ShowPlotLayerIndicatorsHeld, used to detect shown and hidden
		/// transitions.
		/// </summary>
		private bool _bLayerIndicatorsVisibleHeld;
		private LevelEditorPlotVisualOverlay _levelEditorOverlay;
		/// <summary>
		/// Set by RefreshPlotLayersLandscape and cleared at the start of
		/// ProcessPendingRefreshLandscape.
		/// </summary>
		private bool _bLandscapeRefreshPending;
		/// <summary>
		/// Keys are items with layer visuals; a value may briefly be a null placeholder between
		/// TryAdd and visual creation.
		/// </summary>
		private Dictionary<GameItemInstance, LevelEditorPlotItemLayerVisual> _plotItemLayerVisuals;
		/// <summary>
		/// Keys are child floor areas with layer visuals; values may be null placeholders in the
		/// same way.
		/// </summary>
		private Dictionary<FloorAreaInstance, LevelEditorPlotChildAreaLayerVisual> _plotChildAreaLayerVisuals;
		/// <summary>
		/// Null until EnsurePlotActivationItemsListExists runs, which CreatePlotActivationItems
		/// calls.
		/// </summary>
		private List<PlotActivationItem> _plotActivationItems;
	}
}
