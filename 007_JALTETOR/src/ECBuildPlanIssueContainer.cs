using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity holding the issues of a build plan.
/// </summary>
public struct ECBuildPlanIssueContainer : IComponentData
{
}
