using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

public abstract class Message
{
	public enum Status
	{
		None,
		Open,
		Closed
	}

	protected MessageDefinition _definition;

	/// <summary>
	/// Optional callback run after a choice is applied; its result becomes the return value of
	/// OnChoice.
	/// </summary>
	private Func<int, bool> _response;

	public virtual LocalisedString ArchiveTitle => default(LocalisedString);

	public virtual LocalisedString ArchiveText => default(LocalisedString);

	public Status CurrentStatus { get; protected set; }

	public abstract void Send();

	public abstract void SendScripted();

	public virtual void Open(Transform canvasTransform = null)
	{
	}

	public virtual void Dismiss()
	{
	}

	public void MarkAsClosed()
	{
		CurrentStatus = Status.Closed;
	}

	public virtual bool OnChoice(int choice)
	{
		return OnChoiceInternal(choice);
	}

	protected bool OnChoiceInternal(int choice)
	{
		// An out-of-range choice does nothing and returns true.
		if (choice >= 0 && choice < _definition.Choices.Count)
		{
			MessageChoice messageChoice = _definition.Choices[choice];
			if (messageChoice.Actions != null)
			{
				for (int i = 0; i < messageChoice.Actions.Count; i++)
				{
					// Actions run in order. The first one that fails stops the rest and returns
					// false, and the message stays open.
					if (!messageChoice.Actions[i].Execute())
					{
						return false;
					}
				}
			}
			if (!messageChoice.KeepOpen)
			{
				MarkAsClosed();
			}
			if (_response != null)
			{
				return _response(choice);
			}
			return true;
		}
		return true;
	}
}
