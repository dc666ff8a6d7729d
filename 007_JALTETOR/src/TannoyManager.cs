/*
 * Schedules and plays announcements from a pool of triggers built from config definitions. Each
 * OnUpdate call first waits out the global cooldown and any post-jingle delay. It then plays a
 * queued urgent event name if one is allowed. Otherwise it scans the active trigger set, retiring
 * triggers whose collection window has lapsed and moving ready ones into a list that is sorted so
 * one can be played. Playing a trigger re-adds its collection, so fresh trigger instances exist
 * for the next round. All timing uses a static clock that leaves out paused time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class TannoyManager : MustCallDestroy, IGameSystemUpdate, IGameSystem, ISystemPauseWithGame, IGameSystemDebug
	{
		private readonly CutsceneManager _cutsceneManager;

		private readonly TannoyConfig _config;

		private readonly HashSet<TannoyTrigger> _triggers;

		/// <summary>
		/// Triggers moved out of the active set, either after firing or after their collection
		/// window lapsed; Destroy releases these as well as the active ones.
		/// </summary>
		private readonly HashSet<TannoyTrigger> _cooldown;

		private readonly List<TannoyTrigger> _readyToFire;

		/// <summary>
		/// Urgent event names waiting to play; AddUrgent keeps out duplicates, and PlayAnnouncement
		/// removes each name once it is played.
		/// </summary>
		private readonly List<string> _urgent;

		private IEnumerator<TannoyTrigger> _triggersEnumerator;

		private float _timeOfLastTrigger;

		private float _timeOfLastUrgentTrigger;

		private string _lastEventName;

		/// <summary>
		/// Absolute Time before which nothing plays: 5 seconds after the campus jingle, otherwise 0
		/// so it never blocks.
		/// </summary>
		private float _delayAfterDJ;

		private AudioEmitter _currentAudioEmitter;

		private bool _paused;

		/// <summary>
		/// Clock value captured at the moment of pausing, read back on resume.
		/// </summary>
		private static float _timePaused;

		/// <summary>
		/// Total paused duration, subtracted from Unity's time to give Time.
		/// </summary>
		private static float _timeOffset;

		/// <summary>
		/// For each collection, the Time until which its triggers stay active; once it passes, they
		/// are retired, and choosing one of its triggers pushes it 60 seconds ahead.
		/// </summary>
		private Dictionary<TannoyTriggerCollection, float> _timeOfNextCollectionTrigger;

		/// <summary>
		/// Game time minus the paused total: pausing at 100 and resuming at 130 adds 30 to the
		/// offset, so Time reads 100 again and carries on from there.
		/// </summary>
		public static float Time
		{
			get
			{
				return UnityEngine.Time.time - TannoyManager._timeOffset;
			}
		}

		/// <summary>
		/// Clears the static clock state before the first scene loads, so a run starts with no
		/// leftover offset.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void OnBoot()
		{
			TannoyManager._timePaused = 0f;
			TannoyManager._timeOffset = 0f;
		}

		/// <summary>
		/// Builds one trigger per config definition belonging to this collection, skipping the
		/// calling-assistant-marketing kind, and adds each to the active set.
		/// </summary>
		private void AddCollection(TannoyTriggerCollection collection)
		{
			foreach (TannoyTriggerDefinition tannoyTriggerDefinition in this._config.TriggerDefinitions)
			{
				TannoyTriggerCollection collection2 = tannoyTriggerDefinition.Collection;
				if (collection == collection2 && !(tannoyTriggerDefinition is TannoyTrigger_CallingAssistantMarketing))
				{
					TannoyTrigger tannoyTrigger = tannoyTriggerDefinition.Create(collection);
					this._triggers.Add(tannoyTrigger);
					// Only the first add of a collection opens its 60-second window; later re-adds
					// keep the existing deadline.
					if (!this._timeOfNextCollectionTrigger.ContainsKey(tannoyTrigger.Collection))
					{
						this._timeOfNextCollectionTrigger.Add(tannoyTrigger.Collection, TannoyManager.Time + 60f);
					}
				}
			}
		}

		public override void Destroy()
		{
			foreach (TannoyTrigger tannoyTrigger in this._triggers)
			{
				tannoyTrigger.Destroy();
			}
			foreach (TannoyTrigger tannoyTrigger2 in this._cooldown)
			{
				tannoyTrigger2.Destroy();
			}
		}

		public void OnUpdate()
		{
			// Nothing fires, urgent or not, until TriggerCooldown has passed since the last
			// announcement of either kind.
			if (TannoyManager.Time < this._timeOfLastTrigger + this._config.TriggerCooldown)
			{
				return;
			}
			if (TannoyManager.Time < this._delayAfterDJ)
			{
				return;
			}
			// Urgent names take priority over regular triggers. They need the game unpaused, their
			// own cooldown since the last urgent one, and a minimum silence since any
			// announcement; one is picked at random.
			if (!this._paused && this._urgent.Count != 0 && TannoyManager.Time >= this._timeOfLastUrgentTrigger + this._config.UrgentTriggerCooldown && TannoyManager.Time >= this._timeOfLastTrigger + this._config.UrgentTriggerMinimumSilence)
			{
				this.PlayAnnouncement(this._urgent[UnityEngine.Random.Range(0, this._urgent.Count)]);
				return;
			}
			// Iterates a copy because triggers are removed from the set inside the loop.
			List<TannoyTrigger> keyCollection = this._triggers.ToList<TannoyTrigger>();
			HashSet<TannoyTrigger> triggers = this._triggers;
			for (int i = keyCollection.Count - 1; i >= 0; i--)
			{
				TannoyTrigger tannoyTrigger = keyCollection[i];
				// A collection with no deadline, or one already passed, retires the trigger into
				// the cooldown set.
				if (!this._timeOfNextCollectionTrigger.ContainsKey(tannoyTrigger.Collection) || this._timeOfNextCollectionTrigger[tannoyTrigger.Collection] < TannoyManager.Time)
				{
					triggers.Remove(tannoyTrigger);
					this._cooldown.Add(tannoyTrigger);
				}
				else if (triggers.Count % 64 == UnityEngine.Time.frameCount % 64 && tannoyTrigger.ReadyToFire() && this.CanTriggerCollection(TannoyManager.Time, tannoyTrigger.Collection))
				{
					// Reached only on frames where the set's current size modulo 64 equals
					// frameCount modulo 64 (70 triggers → frames with frameCount % 64 == 6), and
					// only if the trigger is ready and allowed.
					this._timeOfNextCollectionTrigger[tannoyTrigger.Collection] = TannoyManager.Time + 60f;
					triggers.Remove(tannoyTrigger);
					this._readyToFire.Add(tannoyTrigger);
				}
			}
			// Specific triggers sort ahead of general ones; two general ones land in random order;
			// other pairs follow DefType order.
			this._readyToFire.Sort(new Comparison<TannoyTrigger>(delegate(TannoyTrigger x, TannoyTrigger y)
			{
				if (!x.IsGeneralTrigger && y.IsGeneralTrigger)
				{
					return -1;
				}
				if (x.IsGeneralTrigger && !y.IsGeneralTrigger)
				{
					return 1;
				}
				if (x.IsGeneralTrigger && y.IsGeneralTrigger)
				{
					return UnityEngine.Random.value.CompareTo(0.5f);
				}
				return x.CompareTo(y);
			}));
			if (this._readyToFire.Count == 0)
			{
				return;
			}
			// Only the top candidate plays; the rest are dropped from the list, having already
			// left the active set.
			this.PlayTrigger(this._readyToFire.First<TannoyTrigger>());
			this._readyToFire.Clear();
		}

		private void OnCollectionTriggered(TannoyTriggerCollection collection)
		{
			this.AddCollection(collection);
		}

		/// <summary>
		/// True at once for collections with MinimumCooldown, or when no scheduled collection has
		/// that flag.
		/// </summary>
		private bool CanTriggerCollection(float time, TannoyTriggerCollection collection)
		{
			if (collection.MinimumCooldown)
			{
				return true;
			}
			// A dictionary with no match yields a default pair whose Key is null.
			TannoyTriggerCollection tannoyTriggerCollection = this._timeOfNextCollectionTrigger.FirstOrDefault((KeyValuePair<TannoyTriggerCollection, float> x) => x.Key.MinimumCooldown).Key;
			if (tannoyTriggerCollection == null)
			{
				return true;
			}
			float nextCollectionTriggerTime = this._timeOfNextCollectionTrigger[tannoyTriggerCollection];
			// The found collection always has MinimumCooldown set, so this reduces to: true when
			// the collection is not IsOtherSituation and TriggerCooldown has not yet passed since
			// the last trigger, or when UrgentTriggerCooldown has not yet passed.
			return !(collection.IsOtherSituation || (!tannoyTriggerCollection.MinimumCooldown && time >= nextCollectionTriggerTime) || (tannoyTriggerCollection.MinimumCooldown && time >= this._timeOfLastTrigger + this._config.TriggerCooldown) || collection.IsOtherSituation) || time < this._timeOfLastTrigger + this._config.UrgentTriggerCooldown;
		}

		/// <summary>
		/// Starts the trigger's audio, stamps the time, and re-adds its collection so new trigger
		/// instances replace the one just used.
		/// </summary>
		private void PlayTrigger(TannoyTrigger trigger)
		{
			TannoyTriggerCollection collection = trigger.Collection;
			string audioEvent = trigger.AudioEvent;
			this._cooldown.Add(trigger);
			this._lastEventName = audioEvent;
			this._currentAudioEmitter = AudioEmitter.PlayOneShot(audioEvent);
			this._timeOfLastTrigger = TannoyManager.Time;
			this._delayAfterDJ = 0f;
			// After the campus jingle, every announcement waits 5 more seconds.
			if (audioEvent.Contains("DJ_Tannoy_Jingle_Campus_Life.txt"))
			{
				this._delayAfterDJ = TannoyManager.Time + 5f;
			}
			this.OnCollectionTriggered(collection);
		}

		/// <summary>
		/// Plays an urgent name, dequeues it, and stamps both timestamps so regular triggers also
		/// respect the cooldown afterwards.
		/// </summary>
		private void PlayAnnouncement(string eventName)
		{
			this._lastEventName = eventName;
			this._currentAudioEmitter = AudioEmitter.PlayOneShot(eventName);
			this._urgent.Remove(eventName);
			this._timeOfLastTrigger = TannoyManager.Time;
			this._timeOfLastUrgentTrigger = TannoyManager.Time;
		}

		/// <summary>
		/// Ignores a name that is already queued or already playing on the current emitter.
		/// </summary>
		public void AddUrgent(string eventName)
		{
			if (this.IsEmitterAlreadyPlayingAnnouncement(eventName))
			{
				return;
			}
			if (this._urgent.Contains(eventName))
			{
				return;
			}
			this._urgent.Add(eventName);
		}

		private bool IsEmitterAlreadyPlayingAnnouncement(string eventName)
		{
			AudioEmitter currentAudioEmitter = this._currentAudioEmitter;
			// Case-sensitive path match, and only while that emitter is still playing.
			return currentAudioEmitter != null && string.Equals(currentAudioEmitter.EventReference.Path, eventName, StringComparison.Ordinal) && currentAudioEmitter.IsPlaying;
		}

		public void SetPaused(bool paused)
		{
			// Repeating the same state is a no-op, so paused time is never counted twice.
			if (this._paused == paused)
			{
				return;
			}
			this._paused = paused;
			if (this._paused)
			{
				this.OnPause();
				return;
			}
			this.OnResume();
		}

		private void OnPause()
		{
			TannoyManager._timePaused = TannoyManager.Time;
		}

		private void OnResume()
		{
			// Adds the paused stretch to the offset, which rewinds Time to where it stood at the
			// pause.
			TannoyManager._timeOffset += TannoyManager.Time - TannoyManager._timePaused;
		}
	}
}
