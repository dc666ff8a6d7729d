/*
 * Declares a serializable, ID-bearing animation asset that holds an animation parameter, a random
 * range, a change stamp and a motion reference. Virtual hooks let subclasses report their clips,
 * clip definitions and motions, and build the AnimationPlayer that plays them. Validation text and
 * level come from IValidateData.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Animation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Serialization;

namespace JALTETOR;

[Serializable]
public class AnimationDefinition : ScriptableObjectWithID, IValidateData
{
	public AnimParam Param;

	/// <summary>
	/// Unity loads data saved under the old name BlendOutOffset into RandomRange, so existing
	/// assets keep their value; renaming this field again needs another FormerlySerializedAs entry.
	/// </summary>
	[FormerlySerializedAs("BlendOutOffset")]
	public float RandomRange;

	public float LastChangeStamp;

	[SerializeField]
	public MotionReference Motion;

	/// <summary>
	/// Both GetClips overloads take the list by ref, so an override may replace the caller's list
	/// as well as append to it.
	/// </summary>
	public virtual void GetClips(ref List<AnimationClip> clips)
	{
	}

	public virtual void GetClips(ref List<string> clips)
	{
	}

	public virtual void GetItemClips(ref List<string> clips)
	{
	}

	public virtual void GetClipDefs(ref Dictionary<AnimSuffix, MotionDefClip> defs, AnimationParameters parameters)
	{
	}

	public virtual void GetMotions(List<KeyValuePair<AnimSuffix, MotionReference>> motions)
	{
	}

	/// <summary>
	/// The base version returns null, so callers must allow for a definition type that builds no
	/// player.
	/// </summary>
	public virtual AnimationPlayer CreatePlayer(Animation animation, Dictionary<string, string> debugClipNames)
	{
		return null;
	}

	private void OnDataChange()
	{
	}

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	public virtual void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	protected virtual void ValidateParam(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	protected virtual float GetRandomRange()
	{
		return default(float);
	}

	protected virtual bool RefreshItemFakeIdle(bool value)
	{
		return default(bool);
	}

	public bool RefreshGeneratedData()
	{
		return default(bool);
	}
}
