/*
 * Generic store of definitions that implement IObjectWithID, holding a long-keyed dictionary and
 * an IDefinitionDatabase reference. Single lookups take a long ID. List lookups take int IDs as
 * either a List or a DynamicArray. Every lookup takes a PermissiveMode.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using System.Runtime.InteropServices;
using BELLENO.Core.Utils;
using Unity.Mathematics;

namespace JALTETOR.Save
{
	public class DefinitionAssetDatabase<T> : IDefinitionAssetDatabase<T> where T : IObjectWithID
	{
		private bool TryGetValue(long id, out T definition)
		{
			definition = default(T);
			return default(bool);
		}

		public T GetDefinitionFromID(long id, PermissiveMode permissiveMode)
		{
			return default(T);
		}

		public List<T> GetDefinitionListFromIDList(List<int> idList, PermissiveMode permissiveMode)
		{
			return default(List<T>);
		}

		public List<T> GetDefinitionListFromIDList(in DynamicArray<int> idList, PermissiveMode permissiveMode)
		{
			return default(List<T>);
		}

		internal bool Add(T definition)
		{
			return default(bool);
		}

		internal void AddAll(T[] definitions)
		{
		}

		private List<T> BuildDefinitionList([In] ref DynamicArray<int> idList, PermissiveMode permissiveMode)
		{
			return default(List<T>);
		}

		/// <summary>
		/// The dictionary is keyed by long, matching the long IDs that TryGetValue and
		/// GetDefinitionFromID take. It is protected, so derived classes can reach it.
		/// </summary>
		protected Dictionary<long, T> _dictionary;

		private IDefinitionDatabase<T> _database;
	}
}
