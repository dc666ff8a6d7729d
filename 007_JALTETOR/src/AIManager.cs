using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Finds the AI graph definitions that actions run.
/// </summary>
public static class AIManager
{
	public static GraphDefinition GetAIDefinition(string path)
	{
		return Resources.Load<GraphDefinition>(path);
	}
}
