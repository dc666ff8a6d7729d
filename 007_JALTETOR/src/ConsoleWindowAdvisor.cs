using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The advisor's console window: it holds the advisor messages sent to it until each is dismissed.
/// </summary>
public class ConsoleWindowAdvisor : MonoBehaviour
{
	public static ConsoleWindowAdvisor Instance { get; private set; }

	private readonly List<MessageAdvisor> _openMessages = new List<MessageAdvisor>();

	private void Awake()
	{
		Instance = this;
	}

	public void OpenMessage(MessageAdvisor message)
	{
		if (!_openMessages.Contains(message))
		{
			_openMessages.Add(message);
		}
	}

	public void OnDismiss(MessageAdvisor message)
	{
		_openMessages.Remove(message);
	}
}
