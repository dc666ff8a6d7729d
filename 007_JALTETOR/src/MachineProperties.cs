using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The machine components that floor area properties stand for, by component type index.
/// </summary>
public static class MachineProperties
{
	/// <summary>
	/// The component IDs of the properties that are active.
	/// </summary>
	public static readonly HashSet<int> ActiveFlagIndices = new HashSet<int>();

	private static readonly Dictionary<int, MachineComponentData> _componentData = new Dictionary<int, MachineComponentData>();

	public static MachineComponentData GetMachineComponentData(int componentTypeIndex)
	{
		if (!_componentData.TryGetValue(componentTypeIndex, out MachineComponentData data))
		{
			data = new MachineComponentData(componentTypeIndex);
			_componentData[componentTypeIndex] = data;
		}
		return data;
	}

	/// <summary>
	/// One machine component: the items its room modifier is applied to.
	/// </summary>
	public class MachineComponentData
	{
		public int ComponentTypeIndex { get; }

		public readonly HashSet<GameItemInstance> ModifiedItems = new HashSet<GameItemInstance>();

		public MachineComponentData(int componentTypeIndex)
		{
			ComponentTypeIndex = componentTypeIndex;
		}

		public void ProcessOnRoomModifier(GameItemInstance item, bool processOnRoomModifier)
		{
			if (processOnRoomModifier)
				ModifiedItems.Add(item);
		}
	}
}
