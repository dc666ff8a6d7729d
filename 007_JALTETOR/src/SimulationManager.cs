using System;
using BELLENO.Core.Entities;
using Unity.Collections;
using EntityCommandBuffer = Unity.Entities.EntityCommandBuffer;

namespace JALTETOR;

/// <summary>
/// Creates the simulation-side entities of the game's items.
/// </summary>
public class SimulationManager
{
	/// <summary>
	/// Hands out command buffers that are played back into the active world when their scope ends.
	/// </summary>
	public CommandBufferSource ConcurrentCmdBuffer { get; } = new CommandBufferSource();

	public sealed class CommandBufferSource
	{
		public ScopedCommandBuffer ToScoped(out EntityCommandBuffer cmd)
		{
			cmd = new EntityCommandBuffer(Allocator.TempJob);
			return new ScopedCommandBuffer(cmd);
		}
	}

	public readonly struct ScopedCommandBuffer : IDisposable
	{
		private readonly EntityCommandBuffer _cmd;

		public ScopedCommandBuffer(EntityCommandBuffer cmd)
		{
			_cmd = cmd;
		}

		public void Dispose()
		{
			_cmd.Playback(EntityManager.Active);
			_cmd.Dispose();
		}
	}

	/// <summary> How satisfied the student is with breaks of the category (0..1); no break data is kept. </summary>
	public static float BreakSatisfaction(StudentInstance student, int from, int to, BreakCategory category)
	{
		return 0f;
	}

	/// <summary> The free time the student spends at home; no timetable data is kept. </summary>
	public static float FreeTimeAtHome(StudentInstance student)
	{
		return 0f;
	}

	public void CreateItemEntity(GameItemInstance item, bool createProxyComponents)
	{
		item.AssignEntity(EntityManager.Active.CreateEntity());
		if (createProxyComponents)
		{
			item.CreatedProxyComponents = true;
			CreateItemInstances(item, item.EntityEntity);
		}
	}

	public void CreateItemInstances(GameItemInstance item, GameItemEntity itemEntity)
	{
		foreach (GameItemInstance child in item.ItemList)
		{
			if (child.EntityEntity.IsNull)
				CreateItemEntity(child, true);
			if (!itemEntity.ItemsChildren.Contains(child.EntityEntity))
				itemEntity.ItemsChildren.Add(child.EntityEntity);
		}
	}
}
