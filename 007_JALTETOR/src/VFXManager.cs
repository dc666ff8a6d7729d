using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The visual effects in the scene: those registered by their parameters, and the persistent
	/// ones kept on a transform by name.
	/// </summary>
	public static class VFXManager
	{
		private static readonly Dictionary<GameObject, VFXParameters> _registered = new Dictionary<GameObject, VFXParameters>();

		private static readonly Dictionary<(Transform, string), string> _persistent = new Dictionary<(Transform, string), string>();

		private static readonly Dictionary<(Transform, string), bool> _flameLights = new Dictionary<(Transform, string), bool>();

		/// <summary> The effect's parameters, or null when the object has none. </summary>
		public static VFXParameters GetVFXParameters(GameObject vfx) => vfx != null ? vfx.GetComponent<VFXParameters>() : null;

		public static void RegisterVFX(VFXParameters parameters, GameObject vfx)
		{
			_registered[vfx] = parameters;
		}

		public static void CreatePersistentVFX(string name, Transform target, string effectId)
		{
			_persistent[(target, name)] = effectId;
		}

		public static void AddPersistentFlameLight(string name, Transform target)
		{
			_flameLights[(target, name)] = true;
		}

		public static void RemovePersistentVFX(Transform target, string name)
		{
			_persistent.Remove((target, name));
			_flameLights.Remove((target, name));
		}

		/// <summary> The settings of one effect: where it plays and how long it pre-warms. </summary>
		public class VFXParameters : MonoBehaviour
		{
			public float PreWarmSeconds;

			public PositionData PassPosData = new PositionData();
		}

		/// <summary> The position handed to an effect, with its pre-warm time. </summary>
		public class PositionData
		{
			public Vector3 Position { get; private set; }

			public float PreWarmSeconds;

			public void SetData(Vector3 position)
			{
				Position = position;
			}
		}
	}
}
