/*
 * Models the bond between two students: its type, XP level, score and a cooldown measured in game
 * minutes, plus checks that decide whether the pair can turn romantic and which meetup item they
 * should get. Save copies only the type, both student IDs and the XP level and amount, so score,
 * cooldown and group links are not part of the saved data. ChooseMeetupItem relies on
 * HasReachedItemMaxNoInteractingCheck to reject items whose collectible the pair already holds up
 * to the per-level cap.
 */
#nullable disable
using System;
using System.Runtime.CompilerServices;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public class Relationship
{
    public ERelationType Type;
    public XPLevel XP;
    public StudentInstance Student1;
    public StudentInstance Student2;
    public float Score;
    /// <summary> The relationship that leads this one's friendship group, and the group's relationships in order. </summary>
    public Relationship leader;
    public System.Collections.Generic.List<Relationship> instances = new System.Collections.Generic.List<Relationship>();
    private float _cooldownTime;
    private int _minimumRomanticLevel;
    
    public RelationshipSaveData Save() => new()
    {
        RelationType = Type,
        Student1ID = Student1.StudentID,
        Student2ID = Student2.StudentID,
        XPLevel = new XPLevelSaveData { Level = XP.Level, XP = XP.XP }
    };

    public StudentInstance GetPartner(StudentInstance studentInstance)
    {
        // Any student other than Student1, including one not in this relationship, gets Student1
        // back.
        return Student1 == studentInstance ? Student2 : Student1;
    }

    public StudentInstance GetPartner(Entity studentEntity)
    {
        return Student1.Entity == studentEntity ? Student2 : Student1;
    }

    /// <summary>
    /// Sets the end time between 120 and 600 game minutes ahead; for example, a random value of 0.5
    /// lerps to 3, which gives now plus 360 minutes.
    /// </summary>
    public void StartCooldown() => _cooldownTime = (float)(RelationshipManager.GameTimeMinutes + 120.0 * Mathf.Lerp(1.0f, 5f, UnityEngine.Random.value));

    public bool IsCoolingDown() => _cooldownTime > (double)RelationshipManager.GameTimeMinutes;

    private static bool RomanticallyCompatible(StudentInstance student1, StudentInstance student2)
    {
        var sexualPreference = student1.SexualPreference;
        var otherSexualPreference = student2.SexualPreference;
        return sexualPreference.Compatible(in otherSexualPreference);
    }

    public bool CanFormRomanticRelationship()
    {
        // All four must hold: preferences compatible as checked by SexualPreference.Compatible, a
        // type below the configured exclusive romanceable bound, a type at or above the minimum
        // romantic level, and no Rival flag.
        return RomanticallyCompatible(Student1, Student2) &&
               (int)Type < RelationshipManager.Instance.Config.RomanceableLevelsExclusive &&
               (int)Type >= _minimumRomanticLevel && !Type.HasFlag(ERelationType.Rival);
    }

    public ERelationType GetTypeTarget()
    {
        // Types below Companion aim for Companion; Companion and anything above aim for Dating.
        return (int)Type >= (int)ERelationType.Companion ? ERelationType.Dating : ERelationType.Companion;
    }

    public int ChooseMeetupItem(RelationshipsConfig config)
    {
        var effectiveRelationType = GetTypeTarget();
        var forRelationLevel = config.GetPairsWithRelationType(effectiveRelationType);
        // This ends when a pick has not reached its cap. If every candidate item is capped,
        // or the list is empty, it returns -1.
        var checkedItems = new bool[forRelationLevel.Length];
        var remaining = forRelationLevel.Length;
        // Draws random indexes and skips repeats, so each item is tried at most once and in random
        // order.
        while (remaining != 0)
        {
            var index = UnityEngine.Random.Range(0, forRelationLevel.Length);
            if (checkedItems[index])
                continue;
            checkedItems[index] = true;
            --remaining;
            var meetupItem = (int)forRelationLevel[index];
            if (!HasReachedItemMaxNoInteractingCheck(GameplaySystem.Game.Config.ItemsCollection.GetItem(meetupItem), effectiveRelationType))
                return meetupItem;
        }
        return -1;
    }

    public bool HasReachedItemMaxNoInteractingCheck(GameItemInstance item, ERelationType effectiveRelationType)
    {
        var collectibleCount = 0;
        // A non-collectible item stands for its first collectible child, if it has one; without
        // one it is never treated as capped.
        if (item.Type != EItemType.Collectible)
        {
            var list = new System.Collections.Generic.List<GameItemInstance>();
            item.GetAllChildItems(ref list);
            foreach (var gameItem in list)
            {
                if (gameItem.Type == EItemType.Collectible)
                {
                    item = gameItem.CreateInstance();
                    break;
                }
            }
        }

        if (item.Type != EItemType.Collectible)
            return false;
        // Counts collectibles of the same CollectibleType held by each student, skipping empty
        // inventory entries and items whose holder is another entity.
        foreach (var instance1 in Student1.Inventory.Instances)
        {
            if (instance1 is not null && instance1.Holder == Student1.Entity)
            {
                if (instance1.Type == EItemType.Collectible &&
                    item.Collectible.CollectibleType == instance1.Collectible.CollectibleType)
                    ++collectibleCount;
            }
        }

        foreach (var instance2 in Student2.Inventory.Instances)
        {
            if (instance2 is not null && instance2.Holder == Student2.Entity)
            {
                if (instance2.Type == EItemType.Collectible &&
                    item.Collectible.CollectibleType == instance2.Collectible.CollectibleType)
                    ++collectibleCount;
            }
        }

        // For example, a cap of 2 with one matching collectible per student gives 2 <= 2, so the
        // item counts as capped.
        return item.GetMaxQuantityPerRelationshipLevel(effectiveRelationType) <= collectibleCount;
    }
}
