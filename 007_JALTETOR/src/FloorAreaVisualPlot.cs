/*
 * A plot floor-area visual derived from FloorAreaVisual. It pairs a built-up floor object, made of
 * a game object, mesh filter and renderer with the renderer exposed read-only, with plot
 * build-effect state: an on flag, a FloorAreaWallEffectType, a time and a duration. It also keeps
 * a scaffolding visual and an Addressables handle for a highlight material, and overrides the base
 * Destroy and RebuildInternal hooks.
 */
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class FloorAreaVisualPlot : FloorAreaVisual
	{
		private FloorAreaVisualDefinitionPlot Definition
		{
			get
			{
				return null;
			}
		}

		public MeshRenderer BuiltUpFloorMeshRenderer
		{
			get
			{
				return null;
			}
		}

		public override void Destroy()
		{
		}

		protected override void RebuildInternal()
		{
		}

		public void DestroyPlotBuildEffectObjects()
		{
		}

		/// <summary>
		/// With the defaults, a call that passes only the flag gets effect type None, time 0 and
		/// duration 1.
		/// </summary>
		public void SetUsePlotBuildEffect(bool bUseEffect, FloorAreaWallEffectType effectType = FloorAreaWallEffectType.None, float time = 0f, float duration = 1f)
		{
		}

		public void OnPlotBuildEffectStart()
		{
		}

		public void OnPlotBuildEffectEnd()
		{
		}

		public void RequestFloorConstruction(bool bForce = false)
		{
		}

		private void GenerateBuiltUpFloorMesh()
		{
		}

		private void RebuildFloor()
		{
		}

		public void RebuildWalls()
		{
		}

		private void CheckCreateVisualScaffolding()
		{
		}

		private void CheckDestroyVisualScaffolding()
		{
		}

		private FloorAreaVisualScaffolding _floorAreaVisualScaffolding;

		private bool _usingPlotBuildEffect;

		private FloorAreaWallEffectType _plotBuildEffectType;

		private float _plotBuildEffectTime;

		private float _plotBuildEffectDuration;

		private bool _plotFloorVisualContructed;

		private GameObject _builtUpFloorGameObject;

		private MeshRenderer _builtUpFloorMeshRenderer;

		private MeshFilter _builtUpFloorMeshFilter;

		/// <summary>
		/// A material loaded through this handle stays in memory until the handle is released
		/// through Addressables.
		/// </summary>
		private AsyncOperationHandle<Material> _plotHighlightMaterialHandle;
	}
}
