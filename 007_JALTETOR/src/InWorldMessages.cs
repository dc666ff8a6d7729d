using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A game system that holds a default message prefab, three tint colours, and two lists of Message
/// records: the live messages and the expired ones. Each record pairs a spawned element with its
/// prefab, canvas group and transform, along with its start position, start time, display time and
/// delay. It overrides Destroy and implements OnUpdate.
/// </summary>
public class InWorldMessages : MustCallDestroy, IGameSystemUpdate, IGameSystem
{
	private readonly InWorldHudElement _prefabDefaultMesasge;

	private readonly List<Message> _messages;

	private readonly List<Message> _expiredMessages;

	private readonly Color _neutralMessageColor;

	private readonly Color _positiveMessageColor;

	private readonly Color _negativeMessageColor;

	private class Message
	{
		public InWorldHudElement Prefab;

		public InWorldHudElement Element;

		public CanvasGroup CanvasGroup;

		public Vector3 StartPosition;

		public Transform Transform;

		public float StartTime;

		public float DisplayTime;

		public float DelayTime;
	}

	public override void Destroy()
	{
	}

	public InWorldHudElement ShowMessage(string text, Vector3 location, float displayTime = 1f, float delay = 0f, InWorldHudElement prefab = null)
	{
		// ShowMessage, ShowMessagePositive, ShowMessageNegative and ShowMessageInner each return
		// null.
		return null;
	}

	public InWorldHudElement ShowMessagePositive(string text, Vector3 location, float displayTime = 1f, float delay = 0f, InWorldHudElement prefab = null)
	{
		return null;
	}

	public InWorldHudElement ShowMessageNegative(string text, Vector3 location, float displayTime = 1f, float delay = 0f, InWorldHudElement prefab = null)
	{
		return null;
	}

	private InWorldHudElement ShowMessageInner(string text, Vector3 location, Transform transform, Color tint, float displayTime, float delay, InWorldHudElement prefab)
	{
		return null;
	}

	public void OnUpdate()
	{
	}
}
