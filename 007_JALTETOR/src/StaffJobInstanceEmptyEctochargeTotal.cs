using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// On an empty-ectocharge job's owner: the total charge amount that the job covers.
/// </summary>
public struct StaffJobInstanceEmptyEctochargeTotal : IComponentData
{
	public int Total;
}
