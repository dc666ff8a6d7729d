using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	public partial class CharacterOverlayIconManager
	{
		private GameObject _root;

		/// <summary>
		/// The object the icon meshes and the icon pool sit under, made on first use.
		/// </summary>
		private GameObject gameObject => _root ??= new GameObject(nameof(CharacterOverlayIconManager));

		/// <summary>
		/// One overlay icon's entry: the character it stands for.
		/// </summary>
		public class OverlayData
		{
			public CharacterInstance Character;
		}

		private readonly List<OverlayData> _studentOverlayData = new List<OverlayData>();
		private readonly List<OverlayData> _staffOverlayData = new List<OverlayData>();
		private readonly List<OverlayData> _roomOverlayData = new List<OverlayData>();
		private readonly List<OverlayData> _maintenanceOverlayData = new List<OverlayData>();
		private readonly List<OverlayData> _plotOverlayData = new List<OverlayData>();

		public OverlayData GetStudentOverlayData(int index) => _studentOverlayData[index];
		public OverlayData GetStaffOverlayData(int index) => _staffOverlayData[index];
		public OverlayData GetRoomOverlayData(int index) => _roomOverlayData[index];
		public OverlayData GetMaintenanceOverlayData(int index) => _maintenanceOverlayData[index];
		public OverlayData GetPlotOverlayData(int index) => _plotOverlayData[index];

		private static void DestroyMaterial(Material material)
		{
			if (material != null)
			{
				UnityEngine.Object.Destroy(material);
			}
		}
	}
}
