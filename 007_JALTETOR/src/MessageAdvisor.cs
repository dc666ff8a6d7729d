/*
 * Advisor message shown in the advisor console window. Send records Time.time as TimeOpened, marks
 * the message Open and passes it to the window, which also handles Dismiss.
 */
using UnityEngine;

namespace JALTETOR;

public class MessageAdvisor : Message
{
	public MessageAdvisorDefinition Definition => _definition as MessageAdvisorDefinition;

	public float DisplayTime;

	public float TimeOpened;

	public override void Send()
	{
		TimeOpened = Time.time;
		CurrentStatus = Status.Open;
		ConsoleWindowAdvisor.Instance.OpenMessage(this);
	}

	public override void SendScripted()
	{
		Send();
	}

	public override void Dismiss()
	{
		ConsoleWindowAdvisor.Instance.OnDismiss(this);
	}

	public override string ToString()
	{
		return Definition.ActionString.GetLocalisedString();
	}
}
