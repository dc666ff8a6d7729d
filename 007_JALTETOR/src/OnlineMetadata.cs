using System;
using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Binary serializer for metadata 
///
/// The binary serializer will _only_ be used for saving data to the server. 
/// It will _only_ be used for reading data that was previously saved as a binary
/// file. It will _not_ be used for "Development" builds such as a new platform
///
/// > Only use NonSerialized attribute on fields, not properties 
/// </summary>
public class OnlineMetadata
{
	/// <summary>
	/// The name of the online file the metadata is stored in.
	/// </summary>
	public const string FILENAME = nameof(OnlineFileName.Metadata);

	public OnlineHeader Header;

	public OnlineMetadataBody Body = new OnlineMetadataBody();

	/// <summary>
	/// Kept out of the serialized bytes. It must stay a field, because NonSerialized cannot be
	/// applied to properties.
	/// </summary>
	[NonSerialized]
	public BaseOnlineDataFile FileForUpload;

	/// <summary>
	/// This can be adjusted in the future when adding features that require parental control
	/// </summary>
	public void LogOnlineVisiblity()
	{
	}

	/// <summary> This method uses configs because it needs anomaly names and ids which are saved in configs, not player prefs </summary>
	public void LogLastPlayedLevel(LevelConfig levelConfig)
	{
	}

	public void LogMetagameData(Metagame metagame)
	{
	}

	public void LogCurrentUniversity()
	{
	}

	public void LogRemixScores(OnlineMetadataRemix data)
	{
	}

	/// <summary>
	/// This will always collect data most up to data on the current USO selected
	/// </summary>
	public void UpdateCurrentUniversity()
	{
	}

	public void UpdateMetagameData(Metagame metagame)
	{
	}

	private bool ShouldProcessMetadata()
	{
		return default(bool);
	}

	/// <param name="immediately"> Normally called on dispose, but some items such as navigating to leaders fires so often it would overload the
	/// 						server. We are therefore willing to live with dataloss in some instances </param>
	public void Upload(bool immediately)
	{
	}

	/// <summary>
	/// Defaults to immediate, while Upload makes every caller choose.
	/// </summary>
	private void UploadCallback(bool immediately = true)
	{
	}

	private void Serialize()
	{
	}

	public OnlineResult Deserialize(BaseOnlineDataFile file)
	{
		return default(OnlineResult);
	}

	/// <summary>
	/// body and result are passed by ref, so this call can replace the body and change the result
	/// the caller holds.
	/// </summary>
	private void UpgradeOrReadBody<B>(int versionOfB, BaseOnlineDataFile file, int offset, ref IOnlineMetadataBody body, ref OnlineResult result) where B : IOnlineMetadataBody
	{
	}
}
