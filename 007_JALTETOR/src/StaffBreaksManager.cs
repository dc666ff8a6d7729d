using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The staff-break figures of one pass over the staff: break lengths, the share of energy a break
/// gives back, and when staff of each language group last went on a break.
/// </summary>
public class StaffBreaksManager
{
	private readonly float _sessionStartTime;

	private readonly Dictionary<int, float> _lastBreakTimes = new Dictionary<int, float>();

	public StaffBreaksManager(float sessionStartTime)
	{
		_sessionStartTime = sessionStartTime;
	}

	/// <summary>
	/// A length between min and max, the same for a language group throughout a session.
	/// </summary>
	public float BreakLength(int language, float minimumBreakTime, float maximumBreakTime)
	{
		System.Random random = new System.Random(HashCode.Combine(_sessionStartTime, language));
		return minimumBreakTime + (maximumBreakTime - minimumBreakTime) * (float)random.NextDouble();
	}

	/// <summary>
	/// The share (0 to 1) of maximum energy that recovering this much energy gives back.
	/// </summary>
	public float EnergyRecovered(float energyRecover, float maximumEnergy)
	{
		return maximumEnergy <= 0f ? 0f : Mathf.Clamp01(energyRecover / maximumEnergy);
	}

	/// <summary>
	/// When staff of the language group last went on a break: the session start if none has.
	/// </summary>
	public float LastBreakTime(int language)
	{
		return _lastBreakTimes.TryGetValue(language, out float time) ? time : _sessionStartTime;
	}

	public void UpdateLastBreakTime(int language, float time)
	{
		_lastBreakTimes[language] = time;
	}
}
