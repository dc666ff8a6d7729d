using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Treatment sessions by illness type and treatment room type.
/// </summary>
public static class StateModifierDefinitionDatabase
{
	public static readonly Dictionary<(int illnessType, int treatmentRoomType), RecoverySessionDefinition> Sessions = new Dictionary<(int, int), RecoverySessionDefinition>();

	public static RecoverySessionDefinition GetSessionDef(int illnessType, int treatmentRoomType) =>
		Sessions.TryGetValue((illnessType, treatmentRoomType), out var session) ? session : null;
}
