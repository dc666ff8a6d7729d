/*
 * Top-level value struct for saving one character, combining identity, name, sex, appearance,
 * transform and trait IDs with the per-system save sections declared in this document and
 * elsewhere.
 */
using System.Collections.Generic;
using MessagePack;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using CalviZa;

namespace JALTETOR
{
    public struct CharacterSaveData
    {
        public int ID;
        public int DefinitionAssetID;
        public float TimeOfArrival;
        public bool HasBeenSpawned;
        public CharacterNameSaveData CharacterName;
        public ESex Sex;
        public CharacterAppearanceSaveData Appearance;
        public Vector3 Position;
        public Quaternion Rotation;
        public List<int>                        TraitsDefinitionAssetIDs;
	    /// <summary>
	    /// Members declared with ? are Nullable where the type is a struct, as with LeavingCampus,
	    /// InteractionSaveData and NavigationSaveData, so a section can be null instead of holding
	    /// default values; ModifiersSaveData has no ?, so it always holds a struct value, though
	    /// its arrays may still be null.
	    /// </summary>
	    public CharacterAttributesSaveData?		Attributes;
	    public CharacterLeavingCampusSaveData?	LeavingCampus;
	    public AnimatorSaveData?				AnimatorSaveData;
	    public CharacterInteractionSaveData?	InteractionSaveData;
        public CharacterAttachmentsSaveData?    AttachmentsSaveData;
        public CharacterModifiersSaveData       ModifiersSaveData;
	    public CharacterAttributeStatusEffectSaveData AttributeStatusEffectSaveData;
        public CharacterActionSaveData?         ActionSaveData;
        public CharacterNavigationSaveData?     NavigationSaveData;
        public CharacterAnimationEvents.SaveData? AnimationEventSaveData;
        public AnimatorComponentSaveData?       AnimatorComponentSaveData;
	    public SocialMatchSaveData?				SocialMatchSaveData;
        public EStatusIcon                      StatusIcon;
        public ECActionCommonInfoSaveData       ActionCommonInfoSaveData;
    }
}
