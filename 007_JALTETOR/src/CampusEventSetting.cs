/*
 * Pairs a serializable setting definition, identified by an integer ID, with a runtime Instance
 * made by CreateInstance. Each Instance must report whether it has been set, validate itself
 * against a room, and save and restore its state.
 */
using System;
using BELLENO.Core;

namespace JALTETOR;

[Serializable]
public abstract class CampusEventSetting
{
	public abstract class Instance
	{
		public abstract int ID { get; }

		public abstract bool HasBeenSet();

		public virtual void Start()
		{
		}

		public abstract void Validate(RoomInstance location);

		public abstract CampusEventSettingSaveData CreateSaveData();

		public abstract void RestoreFromSave(CampusEventSettingSaveData saveData, ManagedEntityDictionary manageEntities);

		public abstract void PostRestoreSave();
	}

	public int ID;

	public abstract Instance CreateInstance();
}
