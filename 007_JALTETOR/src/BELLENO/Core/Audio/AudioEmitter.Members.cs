using System;
using System.Collections.Generic;
using JALTETOR;
using Unity.Entities;

namespace BELLENO.Core.Audio
{
	public partial class AudioEmitter : IDisposable
	{
		/// <summary> The sound events added to the emitter, in order. </summary>
		private readonly List<string> _sounds = new List<string>();

		public AudioEmitter()
		{
		}

		/// <summary> An emitter of the event for an item, shown with its overlay when it has one. </summary>
		public AudioEmitter(string eventId, GameItemInstance gameItemInstance, ECPOverlay overlay = null, bool castsShadow = false)
		{
			EventName = eventId;
			GameItemInstance = gameItemInstance;
			Overlay = overlay;
			CastsShadow = castsShadow;
		}

		/// <summary> An emitter of the event for an entity. </summary>
		public AudioEmitter(string eventId, Entity entity)
		{
			EventName = eventId;
			Entity = entity;
		}

		public GameItemInstance GameItemInstance { get; }

		public Entity Entity { get; }

		public ECPOverlay Overlay { get; }

		public bool CastsShadow { get; }

		public EmitterParameters Parameters { get; } = new EmitterParameters();

		public void Start()
		{
			Play();
		}

		public void AddSound(string eventId)
		{
			_sounds.Add(eventId);
		}

		public void Dispose()
		{
			Destroy();
		}

		/// <summary> The emitter's parameter values, by parameter. </summary>
		public class EmitterParameters
		{
			private readonly Dictionary<ParameterId, float> _values = new Dictionary<ParameterId, float>();

			public void Set(ParameterId id, float value)
			{
				_values[id] = value;
			}
		}
	}
}
