using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Keeps the save in step with the online copy; reached through Singleton while it lives. It
/// starts no transfer, so stopping one has nothing to stop.
/// </summary>
public class OnlineSaveSync : MonoBehaviour
{
	private void Awake()
	{
		Singleton.Set(this);
	}

	public void StopUpload()
	{
	}

	public void StopDownload()
	{
	}

	public void Cancel()
	{
	}
}
