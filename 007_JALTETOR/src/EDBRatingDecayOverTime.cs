/*
 * Serializable buffer element of rating, decay seconds, influence and creation time; the first 32
 * stay in the chunk.
 */
using System;
using Unity.Entities;

namespace JALTETOR;

[Serializable]
[InternalBufferCapacity(32)]
public struct EDBRatingDecayOverTime : IBufferElementData
{
	public float Rating;

	public float DecayTimeInSeconds;

	public float Influence;

	public float TimeCreated;
}
