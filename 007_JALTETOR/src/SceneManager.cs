using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The manager of one scene; the scene's one instance is reachable through Instance while it is loaded.
	/// </summary>
	public abstract class SceneManager<T> : MonoBehaviour where T : SceneManager<T>
	{
		public static T Instance { get; private set; }

		protected virtual void Awake()
		{
			Instance = (T)this;
		}

		protected virtual void OnDestroy()
		{
			if (Instance == this)
			{
				Instance = null;
			}
		}
	}
}
