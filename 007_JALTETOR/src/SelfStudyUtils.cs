/*
 * Static helpers for a student entity's self-study state. They can clear it, assign a definition
 * and report the result as a bool, and turn it into save data. RestoreFromSave uses a definitions
 * database, a permissive mode and the save version.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public static class SelfStudyUtils
{
	public static void Reset(Entity entity)
	{
	}

	public static bool Set(Entity entity, SelfStudyDefinition definition)
	{
		return default(bool);
	}

	public static SelfStudySaveData CreateSaveData(StudentInstance student)
	{
		return null;
	}

	public static void RestoreFromSave(Entity student, SelfStudySaveData saveData, Save.DefinitionsDatabase definitionsDatabase, Save.PermissiveMode permissiveMode, Save.LevelSaveDataVersion saveVersion)
	{
	}
}
