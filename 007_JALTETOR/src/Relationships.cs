/*
 * Keeps a student's list of up to five relationships and answers lookups over it; a relationship
 * already in the list is not added again.
 */
#nullable disable
using MessagePack;
using System.Collections.Generic;

namespace JALTETOR;
public class Relationships
{
    public const int MaxSlots = 5;
    private readonly List<Relationship> _slots = new(MaxSlots);
    private StudentInstance _owner;

    public List<Relationship> Slots => _slots;

    public bool HasFreeSlot()
    {
        return _slots.Count < MaxSlots;
    }
    
    public void AddSlot(Relationship relationship)
    {
        // The MaxSlots cap is only reported by HasFreeSlot; this method does not check it.
        if (_slots.Contains(relationship))
            return;
        _slots.Add(relationship);
    }

    public void RemoveSlot(Relationship relationship)
    {
        if (!_slots.Contains(relationship))
            return;
        _slots.Remove(relationship);
    }

    public void Clear()
    {
        _slots.Clear();
    }

    public Relationship GetRelationshipWith(StudentInstance other)
    {
        // Returns the first slot that names other as either student, or null when none does.
        foreach (var slot in _slots)
        {
            if (slot.Student1 == other || slot.Student2 == other)
                return slot;
        }
        return null;
    }

    public bool HasRelationshipWith(StudentInstance other)
    {
        foreach (var slot in _slots)
        {
            if (slot.Student1 == other || slot.Student2 == other)
                return true;
        }
        return false;
    }

    public bool CanStartRomance()
    {
        // True only when every slot's type equals Rival exactly, so an empty list also returns
        // true.
        foreach (var slot in _slots)
        {
            if (slot.Type != ERelationType.Rival)
                return false;
        }
        return true;
    }
}
