namespace JALTETOR;

/// <summary>
/// Artefact IDs listed for sale, plus the running total sold.
/// </summary>
public struct ArtefactManager_SaveData
{
	public int[] ForSale;

	public int TotalSold;

	/// <summary>
	/// The artefact messages still waiting to be delivered.
	/// </summary>
	public object[] Messages;
}
