/*
 * Declares the data for combining character mesh parts into one mesh. A Ticket follows one request
 * through its State values and reports back through its callbacks. CombineMeshJob holds per-part
 * read-only inputs (meshes, transforms, start offsets, bone mapping) and a writable result mesh.
 * TicketInProgress pairs a scheduled job with the CompleteData its OnComplete callback is given.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Rendering.MegaMaterials;
using BELLENO.Core.Utils;
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;
using UnityEngine.ResourceManagement.AsyncOperations;
namespace JALTETOR;

public partial class CharacterMeshCombiner : MustCallDestroy
{
	private HashSet<AssetReference> _loadedObjects;

	private float _lastTicketTime;

	/// <summary>
	/// Only the reference is readonly; entries can still be added and removed.
	/// </summary>
	private readonly Dictionary<string, int[]> _boneMappingCache;

	private CharacterMeshCombinerConfig _config;

	private CharacterModuleConfig _characterModuleConfig;

	private CharacterMeshCombiner.TicketHandler _ticketHandler;

	private List<CharacterMeshCombiner.TicketInProgress> _inProgress;

	private static readonly List<Mesh> _meshes;

	private static readonly VertexAttributeDescriptor[] _attributes;

	public class Ticket
	{
		/// <summary>
		/// The callbacks receive the ticket itself, so one handler can serve many tickets and read
		/// the ticket's Status and CombinedMesh.
		/// </summary>
		public Action<CharacterMeshCombiner.Ticket> OnCombineSuccessful;

		public Action<CharacterMeshCombiner.Ticket> OnCombineError;

		internal Action<CharacterMeshCombiner.Ticket> OnCombineCancelled;

		private readonly BELLENOList<CharacterMeshCombiner.MeshPartInfo> _combinableMeshPartInfos;

		private readonly BELLENOList<CharacterModule.ModularPart> _uncombinableModularParts;

		private AsyncOperationHandle<IList<object>> _asyncOperationHandle;

		public int TicketID { get; private set; }

		internal string Name { get; set; }

		internal int TotalVertexCount { get; set; }

		internal CharacterModuleUtils.RigInfo RigInfo { get; private set; }

		internal bool HasSpawnedUncombinableParts { get; set; }

		public CharacterMeshCombiner.Ticket.State Status { get; internal set; }

		public Mesh CombinedMesh { get; internal set; }

		public List<SkinnedMeshRenderer> UncombinedSkinnedMeshRenderers { get; private set; }

		public enum State
		{
			InQueue,
			InProgress,
			Cancelling,
			Error,
			Completed
		}

		public GameObject outputMeshContainer;
	}

	public class TicketHandler
	{
		private List<CharacterMeshCombiner.Ticket> _loadingTickets;

		private List<CharacterMeshCombiner.Ticket> _tickets;
	}

	[BurstCompile]
	public partial struct CombineMeshJob : IJobParallelFor
	{
		/// <summary>
		/// Unity's ReadOnly attribute makes the job safety system reject writes to this container
		/// and allow other jobs to read it at the same time.
		/// </summary>
		[ReadOnly]
		public Mesh.MeshDataArray Meshes;

		[ReadOnly]
		public NativeArray<int> RigBoneMappingStart;

		[ReadOnly]
		public NativeList<int> RigBoneMapping;

		[ReadOnly]
		public NativeArray<int> PropertyIndex;

		[ReadOnly]
		public NativeArray<CharacterMeshCombiner.CombineMeshJob.UV1Int> UV1;

		[ReadOnly]
		public NativeArray<Matrix4x4> LocalToWorld;

		[ReadOnly]
		public NativeArray<int> StartVert;

		[ReadOnly]
		public NativeArray<int> StartIndice;

		/// <summary>
		/// This attribute lifts the check that limits each parallel index to its own element, so
		/// any index may write anywhere in the result; keeping the written ranges apart is left to
		/// the code that fills the job.
		/// </summary>
		[NativeDisableParallelForRestriction]
		public Mesh.MeshDataArray ResultMesh;

		/// <summary>
		/// Eight bytes in all, four one-byte weights then four one-byte indices; a C# struct keeps
		/// its declared field order by default.
		/// </summary>
		private struct BlendWeightIndices
		{
			public byte BlendWeightX;

			public byte BlendWeightY;

			public byte BlendWeightZ;

			public byte BlendWeightW;

			public byte BlendIndexX;

			public byte BlendIndexY;

			public byte BlendIndexZ;

			public byte BlendIndexW;
		}

		private struct BlendWeightIndices2d
		{
			public float2 BlendWeight;

			public uint2 BlendIndex;
		}

		private struct BlendWeightIndicesBig
		{
			public float4 BlendWeight;

			public uint4 BlendIndex;
		}

		private struct PosNormTan
		{
			public float3 Position;

			public float3 Normal;

			public float4 Tangent;
		}

		public struct UV1Int
		{
			public int X;

			public int Y;

			public int Z;

			public int W;
		}

		/// <summary>
		/// The job system calls this once for each index from zero up to the length given when the
		/// job is scheduled, possibly on several threads at once.
		/// </summary>
		public void Execute(int index)
		{
		}
	}

	public struct TicketInProgress
	{
		/// <summary>
		/// CombineMeshJob is a struct, so the tuple stores its own copy of the job next to the
		/// handle that tracks it.
		/// </summary>
		public ValueTuple<JobHandle, CharacterMeshCombiner.CombineMeshJob> Combine;

		public CharacterMeshCombiner.CompleteData CompleteData;

		public Action<CharacterMeshCombiner.CompleteData> OnComplete;
	}

	public struct CompleteData
	{
		public CharacterMeshCombiner.Ticket Ticket;

		public Mesh.MeshDataArray ResultMesh;

		public int FinalIndexCount;

		public int FinalVertCount;
	}

	public class MeshPartInfo
	{
		public string Name;

		public MegaMaterialLookup.MaterialData MaterialData;

		public Mesh SharedMesh;

		public Matrix4x4 LocalToWorldMatrix;

		public string[] Bones;
	}

	public void Initialise(CharacterMeshCombinerConfig arg0) { }

	public void Update() { }
}
