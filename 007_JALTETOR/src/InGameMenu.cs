using System;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The in-game menu that rewards point the player at: it opens on an unlocked room or on the
/// training of an unlocked qualification.
/// </summary>
public class InGameMenu : MonoBehaviour
{
	public static InGameMenu Instance { get; private set; }

	/// <summary>
	/// Raised with the room to show, and with the qualification to open the training screen on.
	/// </summary>
	public event Action<RoomLiteDefinition> RoomRequested;

	public event Action<QualificationLiteDefinition> TrainingRequested;

	private void Awake()
	{
		Instance = this;
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	public void LoadRoom(RoomLiteDefinition room)
	{
		RoomRequested?.Invoke(room);
	}

	public void OpenTraining(QualificationLiteDefinition qualification)
	{
		TrainingRequested?.Invoke(qualification);
	}
}
