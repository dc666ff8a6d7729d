using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Makes and destroys the game's loaded objects.
	/// </summary>
	public static class GameResources
	{
		public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
		{
			return (GameObject)Object.Instantiate(prefab, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Object.Destroy(obj);
		}
	}
}
