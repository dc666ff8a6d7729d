using System;

namespace JALTETOR;

/// <summary>
/// The platform's messaging service: messages go to the listeners in this process.
/// </summary>
public static class PlatformServices
{
	private static readonly API _api = new API();

	public static API GetAPI() => _api;

	public class API
	{
		public event Action<object> MessageReceived;

		public void MessageAllClients(object message) => MessageReceived?.Invoke(message);
	}
}
