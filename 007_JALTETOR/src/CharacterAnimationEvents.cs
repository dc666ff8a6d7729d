/*
 * Holds per-character state for animation events: the character, its component, the sets of active
 * particle IDs and attached prop definitions, and one carried item. Save and Load move that state
 * through the nested SaveData struct. As written, GetParticleEffectControlComponent and Save
 * return null and every other method body is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JALTETOR.Save;
using BELLENO.Core.Utils;
using Random = UnityEngine.Random;

namespace JALTETOR {
	public class CharacterAnimationEvents : MustCallDestroy {
		private readonly CharacterInstance _character;
		private readonly CharacterComponent _characterComponent;
		/// <summary>
		/// A HashSet, so adding the same particle ID twice keeps a single entry.
		/// </summary>
		private HashSet<int> _particles;
		/// <summary>
		/// Keyed by PropDefinition, so each prop definition counts as attached at most once.
		/// </summary>
		private HashSet<PropDefinition> _attachments;
		private GameItemInstance _carriedItem;

		private void RegisterEvents() {
		}

		public override void Destroy() {
		}

		private void EnableStatusIconsEvent(AnimationEvent definintion) {
		}

		private void SpawnItem(GameItemDefinition definition, CampusState campusState, float offsetZ) {
		}

		private void SpawnItemEvent(AnimationEvent animationEvent) {
		}

		private void SpawnRandomItemEvent(AnimationEvent animationEvent) {
		}

		private void AttachPropEvent(AnimationEvent animationEvent) {
		}

		private void DetachPropEvent(AnimationEvent animationEvent) {
		}

		private void DetachPropInternal(PropDefinition definition) {
		}

		public void DetachAllProps() {
		}

		public void InterruptModifiers() {
		}

		private void AddStatusEffect(AnimationEvent animationEvent) {
		}

		private void AddWeightedStatusEffect(AnimationEvent animationEvent) {
		}

		private void RemoveStatusEffect(AnimationEvent animationEvent) {
		}

		private void RandomUpgradeItem(AnimationEvent animationEvent) {
		}

		private void PlayParticleEffects(AnimationEvent animationEvent) {
		}

		private void StopParticleEffects(AnimationEvent animationEvent) {
		}

		private void EnableParticleEffects(bool enable, int effectIndex, AnimationEvent animationEvent) {
		}

		/// <summary>
		/// Sets the out item to null and returns null, so callers must handle a missing component.
		/// </summary>
		private ParticleEffectControlComponent GetParticleEffectControlComponent(out GameItemInstance gameItem) {
			gameItem = null;
			return null;
		}

		private void CarryItemEvent(AnimationEvent animationEvent) {
		}

		private void CarryItem(GameItemInstance item) {
		}

		private void DropItemEvent(AnimationEvent animationEvent) {
		}

		public SaveData? Save() {
			return null;
		}

		/// <summary>
		/// The saveData parameter is a nullable struct passed by in reference, so null is an
		/// accepted input.
		/// </summary>
		public void Load(in SaveData? saveData, DefinitionsDatabase definitionsDatabase,
			CampusState campusState, PermissiveMode permissiveMode) {
		}

		public void StopAllParticles() {
		}

		private void EnableCharacterModelEvent(AnimationEvent animationEvent) {
		}

		/// <summary>
		/// Stores attachments, particles and the carried item as plain integer IDs.
		/// </summary>
		public struct SaveData {
			public int[] AttachmentIDs;
			public int[] ParticleIDs;
			public float[] ParticleTimes;
			public int CarriedItemID;
		}
	}
}
