/*
 * Holds a capacity text field and an Action<WidgetRoomQueue> callback, and records which RoomType
 * it is tied to when Initialise is called.
 */
using System;
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class WidgetRoomQueue : WidgetUpdate
{
	[SerializeField]
	private TMP_Text _textCapacity;

	private Action<WidgetRoomQueue> _func;

	public void Set(int queueLength)
	{
	}

	public void Get(Action<WidgetRoomQueue> func)
	{
	}

	public override void Destroy()
	{
	}

	public override void Refresh()
	{
	}

	/// <summary>
	/// The setter is private, so outside code can only change RoomType through Initialise.
	/// </summary>
	public RoomType RoomType { get; private set; }

	public void Initialise(RoomType roomType)
	{
		RoomType = roomType;
	}
}
