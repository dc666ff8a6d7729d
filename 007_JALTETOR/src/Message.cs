using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

public abstract class Message : ItemInstance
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

	/// <summary>
	/// The definition the message was made from, as subclasses and definitions set and read it.
	/// </summary>
	public MessageDefinition defn
	{
		get => _definition;
		set => _definition = value;
	}

	/// <summary>
	/// Called with the chosen index once a choice's actions have run.
	/// </summary>
	public Func<int, bool> response
	{
		get => _response;
		set => _response = value;
	}

	public virtual LocalisedString ArchiveTitle => default(LocalisedString);

	public virtual LocalisedString ArchiveText => default(LocalisedString);

	public Status CurrentStatus { get; protected set; }

	/// <summary>
	/// Order of the message in the inbox: higher comes first.
	/// </summary>
	public int Priority { get; set; }

	/// <summary>
	/// A closed message is no longer shown.
	/// </summary>
	public virtual bool CanBeDisplayed => CurrentStatus != Status.Closed;

	/// <summary>
	/// Holds the shared pop-up UI that pop-up messages open in.
	/// </summary>
	protected static class instance_handler
	{
		public static MessagePopupUI PopupUI;
	}

	/// <summary>
	/// Makes a message of type T; a definition given as the source becomes the message's definition.
	/// </summary>
	public static T Factory<T>(object source) where T : Message
	{
		return Factory<T>(typeof(T), source as MessageDefinition);
	}

	/// <summary>
	/// Makes a message of the given type (T or a subclass of it) for the definition.
	/// </summary>
	public static T Factory<T>(Type messageType, MessageDefinition definition) where T : Message
	{
		T message = (T)Activator.CreateInstance(messageType, true);
		message._definition = definition;
		return message;
	}

	/// <summary>
	/// Makes a message of type T from the definition, about the given subjects (the campaign,
	/// project, ... it refers to).
	/// </summary>
	public static T Factory<T>(MessageDefinition definition, params object[] subjects) where T : Message
	{
		T message = Factory<T>(typeof(T), definition);
		message.SetSubjects(subjects);
		return message;
	}

	/// <summary>
	/// Takes the subjects the message was made about, in the order the factory was given them.
	/// </summary>
	protected virtual void SetSubjects(object[] subjects)
	{
	}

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
