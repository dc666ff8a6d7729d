/*
 * Holds a task that writes one value into a blackboard variable: the definition class is authored
 * data, and CreateBlittable bakes it into the struct buffer element used at runtime. Baking
 * resolves the target entity and the variable name hash, then copies at most one value source into
 * its matching blittable field. The struct keeps a field for every source kind and records no tag
 * for which one is filled, so the meaningful field is decided by the source set when baking.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Properties;
using Debug = UnityEngine.Debug;
using UnityEngine;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskSetBlackboardVariable : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Selects how the target variable is found; CreateBlittable copies it only for Pinned,
		/// Component or Hash, and leaves the default for any other value.
		/// </summary>
		public VarType Type;
		
		public EntityBlittable TargetNode;
		public int VariableHash;
		
		/// <summary>
		/// At most one of these five source fields is filled by baking; the others keep their
		/// default values.
		/// </summary>
		public IntBlittable IntSource;
		public FloatBlittable FloatSource;
		public Vector3Blittable Vector3Source;
		public BoolBlittable BoolSource;
		public EntityBlittable EntitySource;
		
		/// <summary>
		/// field: SerializeField makes Unity serialize the compiler-generated backing field of the
		/// auto-property.
		/// </summary>
		[field: SerializeField]
		[CreateProperty] public int DefinitionUID { get; set; }

		public bool KeepRunningIfComplete => false;
		
		[field: SerializeField]
		[CreateProperty] public int IdxInGraph { get; set; }
		
		[CreateProperty] public float UpdateTimer { get; set; }
	}
	
	[System.Serializable]
	public class TaskSetBlackboardVariableDefinition : TaskDefinition<EDBTaskSetBlackboardVariable>
	{
		[SerializeReference] public DynamicEntity Target;

		[SerializeReference] public StaticString Name;

		public VarType Type;

		[SerializeReference] public IInt IntSource;
		[SerializeReference] public IFloat FloatSource;
		[SerializeReference] public IVector3 Vector3Source;
		[SerializeReference] public IBool BoolSource;
		[SerializeReference] public DynamicEntity EntitySource;

		private bool _isInt => IntSource != null;
		private bool _isFloat => FloatSource != null;
		private bool _isVector3 => Vector3Source != null;
		private bool _isBool => BoolSource != null;
		private bool _isEntity => EntitySource != null;

		/// <summary>
		/// Each of the three branches does the same work: it stores Type, resolves Target to an
		/// entity through the graph and takes the hash of Name. Sources are checked in the order
		/// int, float, Vector3, bool, entity, and the first non-null one wins, so with both
		/// IntSource and BoolSource set only the int is baked. Any other Type value writes nothing
		/// to element.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskSetBlackboardVariable element, GraphDefinition graph)
		{
			if (Type == VarType.Pinned)
			{
				element.Type = VarType.Pinned;
				element.TargetNode = Target.GetEntity(graph);
				element.VariableHash = Name.RuntimeHash;

				if (_isInt)
				{
					IntSource.CreateBlittable(ref element.IntSource);
				}
				else if (_isFloat)
				{
					FloatSource.CreateBlittable(ref element.FloatSource);
				}
				else if (_isVector3)
				{
					Vector3Source.CreateBlittable(ref element.Vector3Source);
				}
				else if (_isBool)
				{
					BoolSource.CreateBlittable(ref element.BoolSource);
				}
				else if (_isEntity)
				{
					element.EntitySource = EntitySource.GetEntity(graph);
				}
			}
			else if (Type == VarType.Component)
			{
				element.Type = VarType.Component;
				element.TargetNode = Target.GetEntity(graph);
				element.VariableHash = Name.RuntimeHash;
				
				if (_isInt)
				{
					IntSource.CreateBlittable(ref element.IntSource);
				}
				else if (_isFloat)
				{
					FloatSource.CreateBlittable(ref element.FloatSource);
				}
				else if (_isVector3)
				{
					Vector3Source.CreateBlittable(ref element.Vector3Source);
				}
				else if (_isBool)
				{
					BoolSource.CreateBlittable(ref element.BoolSource);
				}
				else if (_isEntity)
				{
					element.EntitySource = EntitySource.GetEntity(graph);
				}
			}
			else if (Type == VarType.Hash)
			{
				element.Type = VarType.Hash;
				element.TargetNode = Target.GetEntity(graph);
				element.VariableHash = Name.RuntimeHash;

				if (_isInt)
				{
					IntSource.CreateBlittable(ref element.IntSource);
				}
				else if (_isFloat)
				{
					FloatSource.CreateBlittable(ref element.FloatSource);
				}
				else if (_isVector3)
				{
					Vector3Source.CreateBlittable(ref element.Vector3Source);
				}
				else if (_isBool)
				{
					BoolSource.CreateBlittable(ref element.BoolSource);
				}
				else if (_isEntity)
				{
					element.EntitySource = EntitySource.GetEntity(graph);
				}
			}
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
