namespace JALTETOR;

/// <summary>
/// How the last download of an online data file ended.
/// </summary>
public enum DownloadResult
{
	None,
	DownloadSuccess,
	DownloadNoDataExists
}
