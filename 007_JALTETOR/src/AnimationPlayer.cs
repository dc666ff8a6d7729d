/*
 * Runtime player for an AnimationDefinition that drives a Unity Animation component. It tracks the
 * current suffix, the GUIDs being played, a clip cache and a pending name, and OnClipLoaded
 * receives each AsyncOperationHandle<AnimationClip>.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;

namespace JALTETOR;

public class AnimationPlayer
{
	public static Dictionary<AnimSuffix, string> SuffixStringMap;

	/// <summary>
	/// Definition and _animation are readonly, so a player stays bound to one definition and one
	/// Animation component for its whole life.
	/// </summary>
	public readonly AnimationDefinition Definition;

	protected readonly Animation _animation;

	protected AnimSuffix _currentSuffix;

	protected List<string> _playingGUIDs;

	protected AnimationClipCache _animationClipCache;

	private string _pending;

	private void OnClipLoaded(string name, AsyncOperationHandle<AnimationClip> operationHandle, Dictionary<string, string> debugClipNames)
	{
	}

	public void Play()
	{
	}

	public virtual bool Update()
	{
		return default(bool);
	}

	public virtual void Stop()
	{
	}

	public void DisplayDebugInfo(DebugWindowManager.DebugWindow window)
	{
	}

	public void DereferenceAnimationClips()
	{
	}

	static AnimationPlayer()
	{
	}
}
