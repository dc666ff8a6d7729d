/*
 * Challenge subclass that sorts invading characters into four sets (present, evicted, escaped and
 * yet to arrive) and keeps a destroyed-invader counter beside each set. Save and load helpers pair
 * an int array with one of these sets and, on load, its counter. Handlers for arrival, eviction,
 * departure, destruction and the next day sit beside the methods that register and unregister
 * events.
 */
#region Using Directives

using System.Collections.Generic;
using I2.Loc;
using JALTETOR.CharacterEvents.Character;
using JALTETOR.CharacterEvents.Invader;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;

#endregion


namespace JALTETOR;


public class ChallengeInstance_Invaders : Challenge
{
	private int _numInvaders;

	private HashSet<CharacterInstance> _invaders;

	private HashSet<CharacterInstance> _invadersEvicted;

	private HashSet<CharacterInstance> _invadersEscaped;

	private HashSet<CharacterInstance> _invadersYetToArrive;

	/// <summary>
	/// Each destroyed counter matches the set with the same suffix, and these fields are what the
	/// ref counter parameters of LoadInvaders and CheckInvaderRemoval are meant to receive.
	/// </summary>
	private int _destroyedInvaderCount_Invaders;

	private int _destroyedInvaderCount_Evicted;

	private int _destroyedInvaderCount_Escaped;

	private int _destroyedInvaderCount_YetToArrive;

	private bool _uiLockedPendingDestroy;

	public Challenge_Invaders DefinitionInvaders => default(Challenge_Invaders);

	public int NumEvicted => 0;

	public int NumEscaped => 0;

	public int NumRemaining => 0;

	public int NumTotalInvaders => 0;

	private float OverallProgress => 0f;

	public bool UILockedPendingDestroy => false;

	protected override void OnChallengeStarted()
	{
	}

	private void RegisterEvents()
	{
	}

	private void UnregisterEvents()
	{
	}

	public override string GetSummaryText()
	{
		return null;
	}

	public override AssetReferenceAtlasedSprite GetSummaryIcon()
	{
		return null;
	}

	public override ChallengeSaveData Save()
	{
		return null;
	}

	public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
	{
	}

	public override bool RelatesTo(Unity.Entities.Entity entity)
	{
		return false;
	}

	/// <summary>
	/// The set is written into an out int array, so the caller's array variable is always assigned
	/// when this returns.
	/// </summary>
	private static void SaveInvaders(out int[] saveDataInvaders, HashSet<CharacterInstance> invaders)
	{
		saveDataInvaders = null;
	}

	/// <summary>
	/// The matching destroyed counter is taken by ref, so the caller's field can be updated in
	/// place while the set is filled from the array.
	/// </summary>
	private static void LoadInvaders(ManagedEntityDictionary managedEntities, ref int[] saveDataInvaders, HashSet<CharacterInstance> invaders, ref int numDestroyedInvaders)
	{
	}

	public override void Destroy()
	{
	}

	private void StartArrivals()
	{
	}

	private void OnArrived(JALTETOR.CharacterEvents.Invader.Arrived e)
	{
	}

	private void OnNextDay()
	{
	}

	private void OnEvicted(Evicted e)
	{
	}

	private void OnDeparted(Departed e)
	{
	}

	private void OnDestroyed(Destroyed e)
	{
	}

	/// <summary>
	/// The ref counter lets one method serve any of the four sets, updating whichever
	/// destroyed-count field is passed in.
	/// </summary>
	private void CheckInvaderRemoval(HashSet<CharacterInstance> invaders, CharacterInstance character, ref int destroyedInvaderCount)
	{
	}

	public override void OnProgress()
	{
	}

	public override int CalculateChallengeScore()
	{
		return 0;
	}

	public override void OnUISelect()
	{
	}
}
