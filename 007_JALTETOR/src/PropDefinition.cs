/*
 * Asset describing a prop: an addressable prefab reference, a serialized socket choice and a
 * static lookup for socket transforms. As written, Prefab and GetSocket return null.
 */
using System.Runtime.InteropServices;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class PropDefinition : ScriptableObjectWithID
	{
		public AssetReferenceT<GameObject> PrefabReference;

		[SerializeField]
		private PropDefinition.ESocket _socket;

		private static readonly string[] _socketNames;

		/// <summary>
		/// Returns default(ESocket), which is Hand_Attach_L as the enum's first member, rather than
		/// the serialized _socket.
		/// </summary>
		public PropDefinition.ESocket Socket
		{
			get
			{
				PropDefinition.ESocket result = default(PropDefinition.ESocket);
				return result;
			}
		}

		public GameObject Prefab
		{
			get
			{
				return null;
			}
		}

		public static Transform GetSocket(GameObject gameObject, [In] ref CharacterModuleUtils.RigInfo rigInfo, PropDefinition.ESocket socket)
		{
			return null;
		}

		static PropDefinition()
		{
		}

		public enum ESocket
		{
			Hand_Attach_L,
			Hand_Attach_R,
			Root,
			None
		}
	}
}
