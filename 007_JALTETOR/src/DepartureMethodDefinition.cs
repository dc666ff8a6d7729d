using Il2CppDummyDll;
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x0200082B RID: 2091
	[Token(Token = "0x200082B")]
	[Serializable]
	public abstract class DepartureMethodDefinition : ScriptableObjectWithID
	{
		/// <summary>
		/// Where characters leaving by this method head to.
		/// </summary>
		public Vector3 Destination;

		public int ItemID;

		public int DefinitionID;

		public bool SaveToWeb;


		// Token: 0x06001CE2 RID: 7394
		[Token(Token = "0x6001CE2")]
		public abstract DepartureMethod Create(Entity entity);

		/// <summary>
		/// Whether a departure method on the given entity fits this definition; any does unless a
		/// subclass narrows it.
		/// </summary>
		public virtual bool IsCompatible(Entity entity) => true;
	}
}
