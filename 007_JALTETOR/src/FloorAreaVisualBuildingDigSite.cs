/*
 * A dig-site floor-area visual derived from FloorAreaVisualBuilding. It holds the floor-effect
 * settings and meshes from before and after the floor effect. It also holds a stencil floor object
 * with its own mesh filter and renderer, a DigSiteVisualFXManager and two Addressables material
 * handles. It overrides the base Destroy, RebuildInternal, navigation-mesh and floor-height hooks.
 */
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class FloorAreaVisualBuildingDigSite : FloorAreaVisualBuilding
	{
		private FloorAreaVisualDefinitionBuildingDigSite Definition
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The four floor-effect properties have private setters, so outside code can read them but
		/// only members of this class can assign them.
		/// </summary>
		public bool UseFloorEffect { get; private set; }

		public float FloorEffectTime { get; private set; }

		public float FloorEffectAmplitudeFactor { get; private set; }

		public float FloorEffectHeightOffset { get; private set; }

		public override void Destroy()
		{
		}

		public override bool ShouldUseNavSourceMeshesForFloor()
		{
			return false;
		}

		public override Mesh GetFloorMeshForNav()
		{
			return null;
		}

		protected override void RebuildInternal()
		{
		}

		public void SetUseFloorEffect(bool bSet)
		{
		}

		public void SetFloorEffectTime(float effectTime, float effectAmplitudeFactor, float effectHeightOffset)
		{
		}

		public void ApplyProgressEffect()
		{
		}

		public void RebuildFloorDigSite()
		{
		}

		private bool CreateFXManager()
		{
			return default(bool);
		}

		private void DestroyFXManager()
		{
		}

		private void ResetFXManager()
		{
		}

		private void UpdateFXManager()
		{
		}

		private void UpdatetItemVisualHeightOffsets(float offset = 0f)
		{
		}

		public override void UpdateFloorGameObjectHeightFromFloorArea()
		{
		}

		private void CheckCreateStencilObjects()
		{
		}

		private void CreateStencilObjects()
		{
		}

		private void DestroyStencilObjects()
		{
		}

		private Mesh _meshPreFloorEffect;

		private Mesh _meshPostFloorEffect;

		/// <summary>
		/// These last-vertex and last-triangle counts are plain ints, so both start at zero until
		/// assigned.
		/// </summary>
		private int _floorMeshLastNumVertices;

		private int _floorMeshLastNumTriangles;

		private float _visualFloorHeight;

		private GameObject _stencilFloorGameObject;

		private MeshFilter _stencilFloorMeshFilter;

		private MeshRenderer _stencilFloorMeshRenderer;

		private DigSiteVisualFXManager _fxManager;

		/// <summary>
		/// Each Addressables handle keeps its loaded material in memory until the handle is
		/// released through Addressables.
		/// </summary>
		private AsyncOperationHandle<Material> _materialOperationHandle;

		private AsyncOperationHandle<Material> _stencilFloorMaterialOperationHandle;
	}
}
