using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Provides information about an entity to the entity factory. This
	/// defines which component proxies the entity has.
	/// </summary>
	public class EntityDefinition : ScriptableObjectWithID
	{
		/// <summary>
		/// SerializeReference is needed because the elements are typed by an interface. It lets
		/// Unity serialize each concrete proxy type polymorphically.
		/// </summary>
		[SerializeReference]
		public IComponentProxy[] Components;

		/// <summary>
		/// Virtual, so derived definitions can supply their own name. The base returns null.
		/// </summary>
		public virtual string DisplayName => null;

		public T GetComponent<T>() where T : IComponentProxy
		{
			return default;
		}

		public bool TryGetComponent<T>(out T result) where T : IComponentProxy
		{
			result = default;
			return false;
		}

		/// <summary> The definition's identity in saves and reports: its ID. </summary>
		public UniqueIdentifier UniqueIdentifier => new UniqueIdentifier(ID.ToString());
	}
}
